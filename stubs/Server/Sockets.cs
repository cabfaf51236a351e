// Stand-in for the game's server: the game socket. A frame is a 4-byte big-endian length of what
// follows, a 2-byte big-endian command code and the protobuf body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Google.Protobuf;

namespace GameServer
{
    public class Session
    {
        readonly TcpClient client;
        readonly object writeLock = new object();
        public User User;

        public Session(TcpClient client) { this.client = client; }

        public void Send(short code, IMessage message)
        {
            var body = message == null ? new byte[0] : message.ToByteArray();
            int length = body.Length + 2;
            var frame = new byte[] { (byte)(length >> 24), (byte)(length >> 16), (byte)(length >> 8), (byte)length, (byte)(code >> 8), (byte)code }.Concat(body).ToArray();
            try { lock (writeLock) client.GetStream().Write(frame, 0, frame.Length); }
            catch (Exception) { client.Close(); }
        }

        public void Close() { client.Close(); }

        public void Read(Action<Session, short, byte[]> handle)
        {
            try
            {
                var stream = client.GetStream();
                while (true)
                {
                    var head = new byte[6];
                    stream.ReadExactly(head);
                    var body = new byte[(head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]) - 2];
                    stream.ReadExactly(body);
                    handle(this, (short)(head[4] << 8 | head[5]), body);
                }
            }
            catch (Exception) { }
        }
    }

    public class Sockets
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public Sockets()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var session = new Session(listener.AcceptTcpClient());
                    new Thread(() => { session.Read(Handle); Dropped(session); }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Dropped(Session session)
        {
            lock (Program.Gate)
            {
                var user = session.User;
                if (user == null || user.Session != session) return;
                user.Session = null;
                if (user.Room != null) user.Room.OnlineChanged();
            }
        }

        static void Handle(Session session, short code, byte[] body)
        {
            lock (Program.Gate)
            {
                Console.WriteLine("socket " + code);
                switch (code)
                {
                    case 203:
                        var create = CreateRoomRequest.Parser.ParseFrom(body);
                        var owner = Program.NewUserOrKnown(create.Playerid);
                        Attach(session, owner);
                        var room = new Room(owner, create.Rules.ToList());
                        var created = new CreateRoomResponse { Result = Room.Ok(), Roomid = room.Id, Creater = owner.Id, Talkroomid = room.TalkId };
                        created.Rules.Add(room.Rules);
                        created.RoomPlayers.Add(room.Players(false));
                        session.Send(203, created);
                        if (Program.Bots) room.FillWithBots();
                        break;
                    case 204:
                        var join = JoinRoomRequest.Parser.ParseFrom(body);
                        Room target;
                        var joiner = Program.NewUserOrKnown(join.Playerid);
                        if (!Room.All.TryGetValue(join.Roomid, out target) || target.Over)
                        {
                            session.Send(204, new JoinRoomResponse { Result = new Result { Code = -1, Msg = "房间不存在" } });
                            break;
                        }
                        if (!target.Seats.Contains(joiner) && target.Seats.All(s => s != null))
                        {
                            session.Send(204, new JoinRoomResponse { Result = new Result { Code = -2, Msg = "房间已满" } });
                            break;
                        }
                        Attach(session, joiner);
                        target.Join(joiner);
                        break;
                    default:
                        var user = session.User;
                        if (user == null || user.Room == null) break;
                        user.Room.Handle(user, code, body);
                        break;
                }
            }
        }

        static void Attach(Session session, User user)
        {
            if (user.Session != null && user.Session != session) user.Session.Close();
            user.Session = session;
            session.User = user;
        }
    }
}
