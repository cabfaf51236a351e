/*
 * Runs room flows between clients. The shared helpers QuickPlay, CreateRoom, JoinRoom and
 * AskToLeave click through the lobby and table panels, and ChatTests and LobbyFunctionTests use
 * them too. Tests check the table text, the share.txt lines written by invites, how the table
 * fills as players join by number, a refused and then an agreed dismiss vote, leaving before play,
 * and the developer sign-in panel. Each client's screen is read with ShowWhen and "show".
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Rooms: create, quick play, join by number, the table fills, leave and the dismiss vote,
/// and the developer sign-in, as users run them.</summary>
public class RoomTests
{
    /// <summary>Quick play, once the lobby has been up for the five seconds the button waits.</summary>
    internal static string QuickPlay(App client)
    {
        // Clicks every 0.3 seconds for up to 40 tries, about 12 seconds, and stops as soon as the
        // table is shown.
        for (int i = 0; i < 40; i++)
        {
            client.Type("click MainEnter.psd/content/GameGroup/btnQuickPlay");
            client.Type("wait 0.3");
            if (client.Type("show").Contains("Game.psd")) break;
        }
        // If no try reached the table, this wait is what decides the outcome.
        return client.ShowWhen("txtRoomId", "Game.psd");
    }

    internal static string CreateRoom(App client)
    {
        client.Type("click MainEnter.psd/content/GameGroup/btnCreatGame");
        client.ShowWhen("btnCreateGame", "CreatGame.psd");
        // Creates the room with 16 rounds, type W and HuFou, the rules the first room's assertions
        // expect.
        client.Type("click CreatGame.psd/content/text/togRound16");
        client.Type("click CreatGame.psd/content/text/togTypeW");
        client.Type("click CreatGame.psd/content/text/togTypeHuFou");
        client.Type("click CreatGame.psd/content/btnCreateGame");
        var table = client.ShowWhen("txtRoomId", "Game.psd");
        // Captures the six digits after the label in the room id text. The result is empty if the
        // text does not match.
        return Regex.Match(table, "txtRoomId \"游戏号:(\\d{6})\"").Groups[1].Value;
    }

    /// <summary>Asks to leave the room (or, for its creator once it plays, to dismiss it).</summary>
    internal static void AskToLeave(App client)
    {
        client.Type("click btn_exit");
        client.ShowWhen("btnOk", "DismissDailog.psd");
        client.Type("click DismissDailog.psd/content/btnOk");
    }

    /// <summary>
    /// No confirm is clicked after the digits. Callers wait for the table or a dialog themselves.
    /// </summary>
    internal static void JoinRoom(App client, string roomId)
    {
        client.Type("click MainEnter.psd/content/GameGroup/btnJoinGame");
        client.ShowWhen("btnNumber0", "JoinGame.psd");
        foreach (char digit in roomId) client.Type("click JoinGame.psd/content/numberGroup/btnNumber" + digit);
    }

    [Fact]
    public void ACreatedRoomShowsItsNumberRulesRoundAndMySeatAndInvitesWithThem()
    {
        using (var client = LobbyTests.SignedIn("Pia"))
        {
            string roomId = CreateRoom(client);
            var table = client.ShowWhen("txtName \"Pia\"", "Game.psd");
            // Either colon form is accepted in the round text.
            Assert.Matches("txtRound \"局数[:：]1/16\"", table);
            Assert.Contains("txtType \"不强制胡牌\"", table);
            Assert.Contains("txtOverType \"无垛自摸\"", table);
            // Each invite adds one line to share.txt, and the two invites here are read at the
            // end.
            client.Type("click btnInvit");

            // Leaving before play takes the creator back to the lobby, where a second room with
            // other rules is created.
            AskToLeave(client);
            client.ShowWhen("btnCreatGame", "MainEnter.psd");
            client.Type("click MainEnter.psd/content/GameGroup/btnCreatGame");
            client.ShowWhen("btnCreateGame", "CreatGame.psd");
            client.Type("click CreatGame.psd/content/text/togRound8");
            client.Type("click CreatGame.psd/content/text/togTypeF");
            client.Type("click CreatGame.psd/content/text/togTypeHuShi");
            client.Type("click CreatGame.psd/content/btnCreateGame");
            string secondId = Regex.Match(client.ShowWhen("txtRoomId", "Game.psd"), "txtRoomId \"游戏号:(\\d{6})\"").Groups[1].Value;
            client.Type("click btnInvit");

            var shared = File.ReadAllLines(Path.Combine(client.DataFolder, "share.txt"));
            // The first line holds the room number, the round count, both rule texts and the seat
            // list of the first room.
            Assert.StartsWith("room " + roomId + " 16局 无垛自摸 不强制胡牌 [Pia]  一缺二", shared[0]);
            Assert.StartsWith("room " + secondId + " 8局 翻垛", shared[1]);
            Assert.Contains(" 强制胡牌 [Pia]  一缺二", shared[1]);
        }
    }

    [Fact]
    public void ARoomNumberTheServerDoesNotKnowShowsItsMessage()
    {
        using (var client = LobbyTests.SignedIn("Rex"))
        {
            JoinRoom(client, "000001");
            Assert.Contains("房间不存在", client.ShowWhen("txtContent", "CommonDailog.psd"));
        }
    }

    [Fact]
    public void PlayersJoinByNumberTheTableFillsAndTheVoteDismissesIt()
    {
        using (var creator = LobbyTests.SignedIn("Sam"))
        using (var second = LobbyTests.SignedIn("Tia"))
        using (var third = LobbyTests.SignedIn("Uma"))
        {
            string roomId = CreateRoom(creator);
            JoinRoom(second, roomId);
            second.ShowWhen("txtName \"Tia\"", "Game.psd");
            Assert.Contains("txtName \"Sam\"", second.Type("show Game.psd"));
            creator.ShowWhen("txtName \"Tia\"", "Game.psd");

            JoinRoom(third, roomId);
            foreach (var player in new[] { creator, second, third })
                player.ShowWhen(shown => shown.Contains("Uma") && Regex.Matches(shown, "HandCard").Count >= 20, "Game.psd");
            // A full table no longer offers the invite button.
            Assert.DoesNotContain("btnInvit", creator.Type("show Game.psd"));

            AskToLeave(creator);
            second.ShowWhen("btnUnagree", "DismissDailog.psd");
            // One refusal ends the vote. The dialog closes for everyone and the creator is still
            // at the table.
            second.Type("click DismissDailog.psd/content/objAgree/btnUnagree");
            foreach (var player in new[] { creator, second, third })
                player.ShowWhen(shown => !shown.Contains("DismissDailog.psd"));
            Assert.Contains("Game.psd", creator.Type("show"));

            AskToLeave(creator);
            second.ShowWhen("btnAgree", "DismissDailog.psd");
            second.Type("click DismissDailog.psd/content/objAgree/btnAgree");
            // Both other players agree, and all three return to the lobby.
            third.ShowWhen("btnAgree", "DismissDailog.psd");
            third.Type("click DismissDailog.psd/content/objAgree/btnAgree");
            foreach (var player in new[] { creator, second, third })
                player.ShowWhen("btnCreatGame", "MainEnter.psd");

            // A new room after the dismissal opens with no result panel left over and the creator
            // seated.
            CreateRoom(creator);
            creator.Type("wait 1");
            Assert.DoesNotContain("GameResult.psd", creator.Type("show"));
            Assert.Contains("txtName \"Sam\"", creator.Type("show Game.psd"));
        }
    }

    [Fact]
    public void APlayerLeavesARoomBeforeItStarts()
    {
        using (var creator = LobbyTests.SignedIn("Vic"))
        using (var guest = LobbyTests.SignedIn("Wes"))
        {
            string roomId = CreateRoom(creator);
            JoinRoom(guest, roomId);
            creator.ShowWhen("txtName \"Wes\"", "Game.psd");
            // The guest leaves before play, which clears its seat from the creator's table.
            AskToLeave(guest);
            guest.ShowWhen("btnCreatGame", "MainEnter.psd");
            creator.ShowWhen(shown => !shown.Contains("Wes"), "Game.psd");
        }
    }

    [Fact]
    public void TheDeveloperSignInOpensTheLobbyForAPlayerId()
    {
        // With a profile_image_url setting, the client shows UILoginPanel instead of the start
        // page. The entered ID then appears in the lobby.
        using (var client = App.Client(null, "profile_image_url=http://127.0.0.1:8080/head/4242.png"))
        {
            client.ShowWhen("inputPlayerId", "UILoginPanel");
            client.Type("type UILoginPanel/inputPlayerId 4242");
            client.Type("type UILoginPanel/inputServerIP 127.0.0.1");
            client.Type("click UILoginPanel/btnLogin");
            Assert.Contains("txtID \"ID: 4242\"", client.ShowWhen("txtID", "MainEnter.psd"));
            Assert.DoesNotContain("StartPage.psd", client.Type("show"));
        }
    }
}
