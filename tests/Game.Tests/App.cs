using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

/// <summary>A program of this project run as a user runs it: typed lines in, printed lines out.</summary>
sealed class App : IDisposable
{
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.."));
    static readonly string Configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
    static App server;

    readonly Process process;
    readonly BlockingCollection<string> lines = new BlockingCollection<string>();
    public readonly string DataFolder;

    App(string dll, string args, string dataFolder)
    {
        DataFolder = dataFolder;
        var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + args)
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8, UseShellExecute = false,
        };
        process = Process.Start(info);
        process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
        // What a program logs goes to errors.log of its data folder (the server's to the console).
        process.ErrorDataReceived += (s, e) =>
        {
            if (e.Data == null) return;
            if (dataFolder == null) Console.Error.WriteLine(e.Data);
            else lock (lines) File.AppendAllText(Path.Combine(dataFolder, "errors.log"), e.Data + "\n");
        };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    /// <summary>The server stand-in on 127.0.0.1:8080, one for all the tests.</summary>
    public static App Server
    {
        get
        {
            if (server == null)
            {
                server = new App(Path.Combine(Root, "stubs/Server/bin", Configuration, "net10.0/GameServer.dll"), "", null);
                server.Next(line => line.StartsWith("listening"));
                AppDomain.CurrentDomain.ProcessExit += (s, e) => server.Dispose();
            }
            return server;
        }
    }

    /// <summary>A client with a new data folder (or the given one) and settings, pointed at the server stand-in.</summary>
    public static App Client(string dataFolder = null, params string[] settings)
    {
        var unused = Server;
        dataFolder = dataFolder ?? Path.Combine(Path.GetTempPath(), "game-client-" + Guid.NewGuid().ToString("N"));
        string args = "--data \"" + dataFolder + "\" --set URL=http://127.0.0.1:8080/" + string.Concat(settings.Select(s => " --set \"" + s + "\""));
        return new App(Path.Combine(Root, "src/bin", Configuration, "net10.0/Game.dll"), args, dataFolder);
    }

    string Next(Func<string, bool> match)
    {
        string line;
        var end = DateTime.Now.AddSeconds(20);
        while (lines.TryTake(out line, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            if (match(line)) return line;
        throw new TimeoutException("no such line");
    }

    /// <summary>Types a line and returns what the program printed until it answered it.</summary>
    public string Type(string command)
    {
        process.StandardInput.WriteLine(command);
        var output = new StringBuilder();
        string done = command.StartsWith("wait") ? "done wait" : "done " + command;
        Next(line =>
        {
            if (line.StartsWith("error " + command)) throw new InvalidOperationException(line);
            output.AppendLine(line);
            return line == done;
        });
        return output.ToString();
    }

    /// <summary>What the program shows, once it shows what is asked for (ten seconds at most).</summary>
    public string ShowWhen(Func<string, bool> condition, string path = null)
    {
        string shown = "";
        for (var end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Type("wait 0.1"))
        {
            try { shown = Type(path == null ? "show" : "show " + path); }
            catch (InvalidOperationException) { continue; }
            if (condition(shown)) return shown;
        }
        throw new TimeoutException("never shown; last:\n" + shown);
    }

    public string ShowWhen(string text, string path = null) { return ShowWhen(s => s.Contains(text), path); }

    /// <summary>Stand-in players fill the empty seats of new rooms until this is disposed.</summary>
    public static IDisposable Bots()
    {
        Server.Type("bots on");
        return new BotsOff();
    }

    sealed class BotsOff : IDisposable
    {
        public void Dispose() { Server.Type("bots off"); }
    }

    public void Dispose()
    {
        try { process.StandardInput.WriteLine("quit"); process.WaitForExit(3000); }
        catch (Exception) { }
        if (!process.HasExited) process.Kill();
    }
}
