// Stand-in for the game's server, on this machine only: it keeps users and rooms in memory and
// answers the client's HTTP calls (127.0.0.1, port 8080 or --http-port) and its game socket (a
// loopback port it hands out in data.server/data.port) with values computed from what it was sent.
// Not a rebuild of the real server. Options: --http-port N, --bots (stand-in players fill the empty
// seats of a new room), --update MESSAGE (check_update offers an update). Typed lines:
//   news TYPE SECONDS TEXT   hold a system message (type 1) or a marquee line (type 2)
//   update [MESSAGE]         check_update offers an update with this message (none: no update)
//   bots on|off              stand-in players fill the empty seats of every room (or no more)
//   hu                       offer hu on the card on the table to the players who may claim
//   flip CARD                the next card flipped from the wall is this one (1-10, 101-110)
//   drop                     close every player's game socket
//   quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class User
    {
        public long Id;
        public string Uuid, OpenId, Name, Head, Recommand = "0";
        public int Gender = 1, Gold = 100, Coin = 1000;
        public bool Bot;
        public Session Session;
        public Room Room;
        public readonly List<Dictionary<string, object>> Records = new List<Dictionary<string, object>>();
    }

    public static class Program
    {
        public static readonly object Gate = new object();
        static readonly Dictionary<string, User> byOpenId = new Dictionary<string, User>();
        static readonly Dictionary<long, User> byId = new Dictionary<long, User>();
        static readonly List<(string type, int showtime, string content)> news = new List<(string, int, string)>();
        static string update;
        static int httpPort = 8080;
        public static bool Bots;
        public static Sockets Sockets;

        public static int Main(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--http-port") httpPort = int.Parse(args[++i]);
                else if (args[i] == "--update") update = args[++i];
                else if (args[i] == "--bots") Bots = true;
            }
            Sockets = new Sockets();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            http.Start();
            new Thread(() => Serve(http)) { IsBackground = true }.Start();
            Console.WriteLine("listening http 127.0.0.1:" + httpPort + " socket 127.0.0.1:" + Sockets.Port);
            string line;
            while ((line = Console.ReadLine()) != "quit")
            {
                if (line == null) { Thread.Sleep(Timeout.Infinite); }
                var parts = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                lock (Gate)
                {
                    if (parts.Length == 4 && parts[0] == "news") news.Add((parts[1], int.Parse(parts[2]), parts[3]));
                    else if (parts.Length > 0 && parts[0] == "update") update = parts.Length > 1 ? line.Trim().Substring(7) : null;
                    else if (parts.Length == 2 && parts[0] == "bots")
                    {
                        Bots = parts[1] == "on";
                        if (Bots) foreach (var room in Room.All.Values.ToList()) room.FillWithBots();
                    }
                    else if (parts.Length == 1 && parts[0] == "hu") foreach (var room in Room.All.Values.ToList()) room.OfferHu();
                    else if (parts.Length == 1 && parts[0] == "drop") foreach (var user in byId.Values.Where(u => u.Session != null)) user.Session.Close();
                    else if (parts.Length == 2 && parts[0] == "flip") foreach (var room in Room.All.Values.ToList()) room.FlipNext(int.Parse(parts[1]));
                    else { Console.WriteLine("unknown: " + line); continue; }
                }
                Console.WriteLine("done " + line);
            }
            return 0;
        }

        public static User NewUser(string openId, string name, string head, int gender, bool bot)
        {
            long id = 1001;
            while (byId.ContainsKey(id)) id++;
            return NewUser(id, openId, name, head, gender, bot);
        }

        static User NewUser(long id, string openId, string name, string head, int gender, bool bot)
        {
            var user = new User { Id = id, OpenId = openId, Name = name, Gender = gender, Bot = bot };
            user.Uuid = "u" + user.Id;
            user.Head = string.IsNullOrEmpty(head) ? "http://127.0.0.1:" + httpPort + "/head/" + user.Id + ".png" : head;
            byId[user.Id] = user;
            if (openId != null) byOpenId[openId] = user;
            return user;
        }

        static void Serve(HttpListener http)
        {
            while (true)
            {
                var ctx = http.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { Answer(ctx); }
                    catch (Exception e) { Console.Error.WriteLine(e); ctx.Response.StatusCode = 500; ctx.Response.Close(); }
                });
            }
        }

        static void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.Trim('/');
            var form = new Dictionary<string, string>();
            using (var reader = new StreamReader(ctx.Request.InputStream))
                foreach (var pair in reader.ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    form[WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq))] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                }
            byte[] body;
            string type = "application/json";
            if (path.StartsWith("head/"))
            {
                body = Head(path);
                type = "image/png";
            }
            else
            {
                object reply;
                lock (Gate) reply = Reply(path, form);
                body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
            }
            Console.WriteLine("http " + path);
            ctx.Response.ContentType = type;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        static object Fail(string msg) { return new Dictionary<string, object> { { "status", "0" }, { "msg", msg } }; }
        static object Ok(object data) { return new Dictionary<string, object> { { "status", "1" }, { "data", data } }; }

        static string Get(Dictionary<string, string> form, string key) { string v; return form.TryGetValue(key, out v) ? v : ""; }

        static User ByUuid(Dictionary<string, string> form) { return byId.Values.FirstOrDefault(u => u.Uuid == Get(form, "uuid")); }

        static object Reply(string path, Dictionary<string, string> form)
        {
            User user;
            switch (path)
            {
                case "user/third_login":
                    string openId = Get(form, "openid");
                    if (openId == "") return Fail("no openid");
                    if (!byOpenId.TryGetValue(openId, out user))
                        user = NewUser(openId, Get(form, "screen_name"), Get(form, "profile_image_url"), Get(form, "sex") == "2" ? 2 : 1, false);
                    return Ok(LoginData(user));
                case "user/re_login":
                    user = ByUuid(form);
                    return user == null ? Fail("unknown uuid") : Ok(LoginData(user));
                case "user/getinfo":
                    user = ByUuid(form);
                    return user == null ? Fail("unknown uuid") : Ok(new Dictionary<string, object> {
                        { "gold", user.Gold }, { "coin", user.Coin }, { "share", Share(user) }, { "recommand", user.Recommand } });
                case "user/record":
                    user = ByUuid(form);
                    return user == null ? Fail("unknown uuid") : Ok(user.Records);
                case "user/recommand":
                    long playerId, code;
                    long.TryParse(Get(form, "playerid"), out playerId);
                    long.TryParse(Get(form, "recommand"), out code);
                    if (!byId.TryGetValue(playerId, out user)) return Fail("unknown player");
                    if (code == playerId || !byId.ContainsKey(code) || byId[code].Bot) return Fail("邀请码无效");
                    user.Recommand = "1";
                    user.Coin += 100;
                    return Ok(null);
                case "app/check_update":
                    return Ok(new Dictionary<string, object> { { "update", update != null }, { "message", update }, { "url", "http://127.0.0.1:" + httpPort + "/download" } });
                case "app/newslist":
                    int id = 0;
                    return Ok(news.Select(n => new Dictionary<string, object> {
                        { "type", n.type }, { "newsId", ++id }, { "content", n.content }, { "showtime", n.showtime } })
                        .Where(n => (string)n["type"] == Get(form, "type")).ToList());
                case "game/create_room":
                case "game/join_room":
                    user = ByUuid(form);
                    if (user == null) return Fail("unknown uuid");
                    if (path == "game/join_room" && !Room.All.ContainsKey(Get(form, "roomid"))) return Fail("房间不存在");
                    return Ok(new Dictionary<string, object> { { "server", "127.0.0.1" }, { "port", Sockets.Port } });
                default:
                    return Fail("unknown call " + path);
            }
        }

        static string Share(User user) { return user.Name + " invites you, code " + user.Id; }

        static Dictionary<string, object> LoginData(User user)
        {
            var data = new Dictionary<string, object> {
                { "playid", user.Id }, { "uuid", user.Uuid }, { "ip", "127.0.0.1" }, { "share", Share(user) },
                { "room", null }, { "gold", user.Gold }, { "coin", user.Coin }, { "showlog", "0" }, { "recommand", user.Recommand } };
            if (user.Room != null && !user.Room.Over)
            {
                data["room"] = user.Room.Id;
                data["server"] = "127.0.0.1";
                data["port"] = Sockets.Port;
            }
            return data;
        }

        /// <summary>A small picture of one colour, made from the user's id.</summary>
        static byte[] Head(string path)
        {
            long id;
            long.TryParse(Path.GetFileNameWithoutExtension(path), out id);
            byte r = (byte)(id * 67), g = (byte)(id * 131), b = (byte)(id * 29);
            var raw = new List<byte>();
            for (int y = 0; y < 8; y++) { raw.Add(0); for (int x = 0; x < 8; x++) raw.AddRange(new[] { r, g, b }); }
            var z = new MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Optimal, true)) zs.Write(raw.ToArray());
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Chunk(png, "IHDR", new byte[] { 0, 0, 0, 8, 0, 0, 0, 8, 8, 2, 0, 0, 0 });
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var bytes = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(BigEndian((uint)data.Length));
            s.Write(bytes);
            uint crc = 0xFFFFFFFF;
            foreach (byte x in bytes)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            s.Write(BigEndian(crc ^ 0xFFFFFFFF));
        }

        static byte[] BigEndian(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

        public static User Bot(int n)
        {
            return NewUser(null, "Bot" + n, null, 1, true);
        }

        /// <summary>The user of an id; an id the server doesn't know (the developer sign-in) gets one.</summary>
        public static User NewUserOrKnown(long id)
        {
            User user;
            return byId.TryGetValue(id, out user) ? user : NewUser(id, null, "Player" + id, null, 1, false);
        }
    }
}
