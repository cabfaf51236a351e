using System.Net;
using System.Net.Sockets;
using Core.Src.Manager;
using Google.Protobuf;
using Xunit;

/// <summary>SocketManager with CommandManager over loopback.</summary>
public class SocketTests
{
    public SocketTests() { World.Fresh(typeof(CommandManager)); }

    [Fact]
    public void FramesArriveAsTheirShortCodeAndMessageAndRequestsGoOutAsOneFrame()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        bool connected = false;
        EventCallback onConnect = args => connected = true;
        EventManager.instance.AddEventListener(SocketManager.instance, "SOCKET_CONNECT", onConnect);
        object[] got = null;
        EventCallback onTalk = args => got = args;
        EventManager.instance.AddEventListener(CommandManager.Instance, "314", onTalk);

        SocketManager.instance.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        using (var peer = server.AcceptTcpClient())
        {
            World.Until(() => connected);
            var talk = new TalkResponse { Playid = 9, Content = "1$1$btnTalk2" };
            Frames.Write(peer.GetStream(), 314, talk.ToByteArray());
            World.Until(() => got != null);
            Assert.IsType<short>(got[0]);
            Assert.Equal((short)314, got[0]);
            Assert.Equal(talk, got[1]);

            var cmd = CommandManager.Instance.GetCommand(RoomTalk314Command.code) as RoomTalk314Command;
            cmd.Request(cmd.BuildRequestMessage(9, "123456", "GPS$1$2"));
            var frame = Frames.Read(peer.GetStream());
            Assert.Equal((short)314, frame.code);
            Assert.Equal(new TalkRequest { Playid = 9, Roomid = "123456", Content = "GPS$1$2" }, TalkRequest.Parser.ParseFrom(frame.body));
        }
        EventManager.instance.RemoveEventListener(SocketManager.instance, "SOCKET_CONNECT", onConnect);
        EventManager.instance.RemoveEventListener(CommandManager.Instance, "314", onTalk);
        SocketManager.instance.Close();
        server.Stop();
    }
}
