// Stand-in for the Unity player that hosts the game: it puts the start component (Engine) on a
// GameObject, runs frames in real time, and takes typed lines so a person or a test can act as on
// a screen. Commands, one a line:
//   show [path]            the visible UI tree: label and input texts, sprite names, toggles, buttons
//   click path             NGUI's OnClick to the object's components (a disabled UIButton takes none)
//   press path             NGUI's OnPress(true), the pointer on the object
//   release path [dx dy]   NGUI's OnPress(false), the pointer on the object or, a finger slid
//                          away, that far from it
//   drag path dx dy        press, drag by a distance and release
//   type path text         text into a UIInput
//   wait seconds           let the frames run
//   quit
// A path is an object's name or the end of its '/'-path among the visible objects; path#n names the
// n-th visible object that matches, counted from 1 in scene order (path is path#1). Each command is
// answered by a line "done <command>" (or "error <command>: why"). Options: --data FOLDER (this
// client's data folder) and --set KEY=VALUE (a PlayerPrefs value set before the start).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

public static class HostPlayer
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--data") Application.persistentDataPath = args[i + 1];
        }
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            int eq = args[i + 1].IndexOf('=');
            if (args[i] == "--set" && eq > 0) PlayerPrefs.SetString(args[i + 1].Substring(0, eq), args[i + 1].Substring(eq + 1));
        }
        var lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line);
            lines.Add("quit");
        }) { IsBackground = true }.Start();

        new GameObject("Engine").AddComponent<Engine>();
        float resumeAt = 0;
        while (true)
        {
            EngineLoop.Frame();
            if (resumeAt > 0 && Time.now >= resumeAt)
            {
                resumeAt = 0;
                Console.WriteLine("done wait");
            }
            string command;
            while (resumeAt == 0 && lines.TryTake(out command))
            {
                if (command.Trim() == "quit") return 0;
                try
                {
                    float wait = Run(command.Trim());
                    if (wait > 0) resumeAt = Time.now + wait;
                    else Console.WriteLine("done " + command);
                }
                catch (Exception e) { Console.WriteLine("error " + command + ": " + e.Message); }
            }
            Console.Out.Flush();
            Thread.Sleep(15);
        }
    }

    static float Run(string command)
    {
        var parts = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return 0;
        string verb = parts[0], path = parts.Length > 1 ? parts[1] : null;
        switch (verb)
        {
            case "show":
                if (path != null) Show(Find(path), 0);
                else foreach (var root in EngineLoop.SceneObjects().Where(go => go.transform.parent == null).ToArray()) Show(root, 0);
                return 0;
            case "click":
                var target = Find(path);
                var button = target.GetComponent<UIButton>();
                if (button != null && !button.isEnabled) throw new InvalidOperationException("the button is disabled");
                EngineLoop.SendMessage(target, "OnClick");
                return 0;
            case "press":
            case "release":
                var pressed = Find(path);
                var off = parts.Length > 2 ? Offset(parts[2]) : new float[2];
                Input.mousePosition = ScreenPoint(pressed) + new Vector3(off[0], off[1], 0);
                EngineLoop.SendMessage(pressed, "OnPress", verb == "press");
                return 0;
            case "drag":
                var item = Find(path);
                var d = Offset(parts[2]);
                Input.mousePosition = ScreenPoint(item);
                EngineLoop.SendMessage(item, "OnPress", true);
                EngineLoop.SendMessage(item, "OnDrag", new Vector2(d[0], d[1]));
                Input.mousePosition = Input.mousePosition + new Vector3(d[0], d[1], 0);
                EngineLoop.SendMessage(item, "OnPress", false);
                EngineLoop.SendMessage(item, "OnDragDropRelease", (GameObject)null);
                return 0;
            case "type":
                Find(path).GetComponent<UIInput>().value = parts.Length > 2 ? parts[2] : "";
                return 0;
            case "wait":
                return float.Parse(path, CultureInfo.InvariantCulture);
            default:
                throw new ArgumentException("unknown command");
        }
    }

    static float[] Offset(string dxdy)
    {
        return dxdy.Split(' ').Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
    }

    static Vector3 ScreenPoint(GameObject go)
    {
        return UICamera.mainCamera != null ? UICamera.mainCamera.WorldToScreenPoint(go.transform.position) : Vector3.zero;
    }

    static string PathOf(GameObject go)
    {
        return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
    }

    /// <summary>The first (or, for PATH#N, the N-th) visible object whose path ends with the given path.</summary>
    static GameObject Find(string path)
    {
        int hash = path.LastIndexOf('#'), n = hash > 0 ? int.Parse(path.Substring(hash + 1)) : 1;
        string end = "/" + (hash > 0 ? path.Substring(0, hash) : path);
        var found = EngineLoop.SceneObjects().Where(go => go.activeInHierarchy && ("/" + PathOf(go)).EndsWith(end)).Skip(n - 1).FirstOrDefault();
        if (found == null) throw new ArgumentException("no visible object " + path);
        return found;
    }

    static void Show(GameObject go, int depth)
    {
        if (!go.activeInHierarchy) return;
        var sb = new StringBuilder(new string(' ', depth * 2) + go.name);
        foreach (var c in go.components)
        {
            if (c is UILabel label) sb.Append(" \"" + label.text.Replace("\n", "\\n") + "\"");
            else if (c is PsdLayerSpriteFont font) sb.Append(" \"" + font.text + "\"");
            else if (c is UIInput input) sb.Append(" input=\"" + input.value + "\"");
            else if (c is UISprite sprite && sprite.spriteName.Length > 0) sb.Append(" sprite=" + sprite.spriteName);
            else if (c is UIToggle toggle) sb.Append(toggle.value ? " [x]" : " [ ]");
            else if (c is UIButton button) sb.Append(button.isEnabled ? " button" : " button(disabled)");
            else if (c is UITexture texture && texture.mainTexture != null) sb.Append(" texture=" + texture.mainTexture.width + "x" + texture.mainTexture.height);
        }
        Console.WriteLine(sb);
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
    }
}
