/*
 * Checks how ActionManager queues incoming actions by feeding encoded protobuf messages to
 * CommandManager.OnReceive and recording what EventManager listeners hear. Nothing plays while
 * actions are disabled. Enabling plays the first waiting action, and each later one plays only
 * after an ACTION_OVER dispatch. A few message codes jump ahead or clear the waiting ones. Every
 * test starts from managers reset by World.Fresh and appends to the shared played list. The last
 * test also opens a loopback socket to read the frame the client sends back.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Core.Src.Manager;
using Google.Protobuf;
using Xunit;

/// <summary>The rules the table rests on, through ActionManager as the game joins it with
/// EventManager and CommandManager.</summary>
public class ActionQueueTests
{
    /// <summary>
    /// One entry per listener call, in the order the calls happened, as "code:first argument".
    /// Tests read its count and prefixes to tell which action ran and when.
    /// </summary>
    readonly List<string> played = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with a fresh played list and
    /// freshly reset managers.
    /// </summary>
    public ActionQueueTests()
    {
        World.Fresh(typeof(CommandManager), typeof(ActionManager), typeof(RoomManager), typeof(PlayerManager));
    }

    /// <summary>
    /// Registers one listener per code on ActionManager.Instance under the code's decimal text, so
    /// 309 listens on "309". A call with no arguments is recorded with an empty tail, such as
    /// "309:".
    /// </summary>
    void Listen(params short[] codes)
    {
        foreach (short code in codes)
        {
            string name = code.ToString();
            EventManager.instance.AddEventListener(ActionManager.Instance, name, args => played.Add(name + ":" + (args.Length > 0 ? args[0] : "")));
        }
    }

    /// <summary>
    /// Serializes the message and hands it to OnReceive as if that code and body had just arrived
    /// from the server.
    /// </summary>
    static void Receive(short code, IMessage message)
    {
        CommandManager.Instance.OnReceive(code, message.ToByteArray());
    }

    /// <summary>
    /// Dispatching ACTION_OVER from ActionManager marks the current action as finished, which lets
    /// the next waiting one play.
    /// </summary>
    static void ActionOver()
    {
        EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER, "test");
    }

    [Fact]
    public void ActionsWaitForTheTableThenPlayOneAtATime()
    {
        Listen(309, 304);
        // Both messages arrive before actions are turned off, so they can only wait in the queue
        // until enabled.
        Receive(309, new WhoChuPaiResponse { ChuPlayer = 7 });
        Receive(304, new ChuPaiResponse { Playerid = 7, Pai = 3 });
        ActionManager.Instance.SetEnableAction(false);
        Assert.Empty(played);

        ActionManager.Instance.SetEnableAction(true);
        // The listener's argument is the message's JSON form, which is why the player number
        // appears quoted.
        Assert.Equal(new[] { "309:{ \"chuPlayer\": \"7\" }" }, played);
        // The table shown again while an action plays starts no second one.
        ActionManager.Instance.SetEnableAction(true);
        Assert.Single(played);
        // The queue is [304, 309 for player 8] at this point: the new action lines up behind the
        // one still waiting.
        Receive(309, new WhoChuPaiResponse { ChuPlayer = 8 });
        Assert.Single(played);
        ActionOver();
        Assert.Equal(2, played.Count);
        Assert.StartsWith("304:", played[1]);
        // The second ACTION_OVER plays the 309 for player 8 as the third entry, keeping arrival
        // order.
        ActionOver();
        Assert.Equal("309:{ \"chuPlayer\": \"8\" }", played[2]);
    }

    [Fact]
    public void ADealIsFollowedByTheLastCardAction()
    {
        Listen(302, ActionData.LOCAL_ACTION_LAST_FA_PAI);
        ActionManager.Instance.SetEnableAction(true);
        var deal = new FaPaiResponse { Laspai = 105 };
        Receive(302, deal);
        // Once the deal's own action ends, the last-card local action plays, and both entries
        // carry the same deal message.
        ActionOver();
        Assert.Equal(new[] { "302:" + deal, "1000:" + deal }, played);
    }

    [Fact]
    public void TipCloseDropsWaitingPromptsAndClosesTheOneOnScreen()
    {
        Listen(310, 312, 309);
        ActionManager.Instance.SetEnableAction(true);
        // The first prompt plays at once. The next prompt and the 309 have to wait behind it.
        Receive(310, new TipChiPengHuResponse { Pengpai = 3 });
        Receive(310, new TipChiPengHuResponse { Hupai = 4 });
        Receive(309, new WhoChuPaiResponse { ChuPlayer = 8 });
        Receive(312, new TipCloseResponse());
        // 312 plays straight away even though a 310 is still on screen. The waiting 310 with Hupai
        // 4 is dropped, while the 309 stays queued.
        Assert.Equal(2, played.Count);
        Assert.StartsWith("310:", played[0]);
        Assert.StartsWith("312:", played[1]);
        ActionOver();
        Assert.StartsWith("309:", played[2]);
    }

    [Fact]
    public void ReOnlineReplacesWhatWasWaiting()
    {
        Listen(309, 313);
        ActionManager.Instance.SetEnableAction(true);
        Receive(309, new WhoChuPaiResponse { ChuPlayer = 8 });
        Receive(309, new WhoChuPaiResponse { ChuPlayer = 9 });
        var room = new RoomBO { Roomid = "123456", Roomnum = 2, Creater = 8 };
        room.Rules.Add(new[] { 1, 1, 8, 1, 1 });
        // 313 plays at once while the first 309 is still playing. The 309 for player 9 that was
        // waiting is discarded, so ACTION_OVER below starts nothing.
        Receive(313, new ReOnlineResponse { Room = room, Players = { new PlayerInfo { Playerid = 8 } } });
        Assert.Equal(2, played.Count);
        Assert.StartsWith("313:", played[1]);
        ActionOver();
        Assert.Equal(2, played.Count);
    }

    [Fact]
    public void GameOverWhileAFinalScoreWaits()
    {
        // Actions are not enabled yet, so the final score only waits in the queue, and IsGameOver
        // already reports true.
        Receive(308, new BalanceAllResponse());
        Assert.True(ActionManager.Instance.IsGameOver());
        ActionManager.Instance.SetEnableAction(true);
        Assert.False(ActionManager.Instance.IsGameOver());
    }

    [Fact]
    public void WhoFanPaiSendsTheFlipOnlyForTheLocalPlayer()
    {
        // This test also resets GameManager and connects to a loopback listener on a free port, so
        // frames the client sends can be read from the accepted peer.
        World.Fresh(typeof(CommandManager), typeof(ActionManager), typeof(RoomManager), typeof(PlayerManager), typeof(GameManager));
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        SocketManager.instance.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        using (var peer = server.AcceptTcpClient())
        {
            // World.Until waits for the connection before anything is sent.
            World.Until(() => CommandManager.Instance.IsConnected);
            PlayerManager.Instance.SetPlayerID(5);
            ActionManager.Instance.SetEnableAction(true);

            Receive(WhoFanPai311Command.code, new WhoFanPaiResponse { FanPlayer = 6 });
            // Of the two messages, only the one naming the local player, 5, is expected to produce
            // an outgoing frame.
            Receive(WhoFanPai311Command.code, new WhoFanPaiResponse { FanPlayer = 5 });

            var frame = Frames.Read(peer.GetStream());
            Assert.Equal(FanPai305Command.code, frame.code);
            Assert.Equal(5, FanPaiRequest.Parser.ParseFrom(frame.body).Playerid);
            // No bytes follow the single frame, so nothing was sent for player 6.
            Assert.Equal(0, peer.Available);
        }
        // Closes the singleton socket and stops the listener so later tests start without a live
        // connection.
        SocketManager.instance.Close();
        server.Stop();
    }
}
