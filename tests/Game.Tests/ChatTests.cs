/*
 * Runs running clients end to end through App's text commands and ShowWhen. ShowWhen is used to
 * wait for text in a named panel and returns what that panel showed. TwoInARoom seats a creator
 * and a guest through LobbyTests.SignedIn and RoomTests.CreateRoom/JoinRoom. Each test then acts
 * on one client and checks what the other shows, along with the files written to each client's
 * DataFolder. The using blocks dispose the clients, and the offline test depends on disposing one
 * of them early.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Chat, voice messages, locations, reconnecting, offline marks and the bug report, as users
/// run them.</summary>
public class ChatTests
{
    /// <summary>Two signed-in clients seated in one room that the first created.</summary>
    static (App creator, App guest) TwoInARoom(string[] creatorSettings = null, string[] guestSettings = null)
    {
        // A null settings array becomes an empty one, so SignedIn always receives an array to
        // extend.
        var creator = LobbyTests.SignedIn("Ada", creatorSettings ?? new string[0]);
        var guest = LobbyTests.SignedIn("Ben", guestSettings ?? new string[0]);
        string roomId = RoomTests.CreateRoom(creator);
        RoomTests.JoinRoom(guest, roomId);
        // Each client waits to see the other's name on the table, so both are seated before the
        // test acts.
        guest.ShowWhen("txtName \"Ada\"", "Game.psd");
        creator.ShowWhen("txtName \"Ben\"", "Game.psd");
        return (creator, guest);
    }

    [Fact]
    public void APhraseShowsABubbleOnTheSendersSeatForEveryone()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        using (guest)
        {
            creator.Type("click biaoqing");
            creator.ShowWhen("btnTalk3", "objFace");
            creator.Type("click objFace/btnTalk3");
            // Each client sees itself on seat 0, so the same sender's bubble is Talk0 on its own
            // screen and Talk2 on the guest's screen.
            creator.ShowWhen("Talk0Bubble", "Game.psd");
            guest.ShowWhen("Talk2Bubble", "Game.psd");
        }
    }

    [Fact]
    public void AnEmojiShowsOnTheSendersSeatForEveryone()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        using (guest)
        {
            guest.Type("click biaoqing");
            guest.ShowWhen("btnbiaoqing_5", "objFace");
            guest.Type("click objFace/btnbiaoqing_5");
            Assert.Contains("btnPlayer0Info button sprite=btnbiaoqing_5@button", guest.ShowWhen("btnbiaoqing_5@button", "Game.psd"));
            // The emoji sprite lands on the sender's seat as each viewer numbers it: seat 0 for
            // the guest itself and seat 1 on the creator's screen.
            Assert.Contains("btnPlayer1Info button sprite=btnbiaoqing_5@button", creator.ShowWhen("btnbiaoqing_5@button", "Game.psd"));
        }
    }

    [Fact]
    public void AVoiceMessageIsRecordedSentAndPlayedByTheOthersUnlessTheFingerSlidAway()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        using (guest)
        {
            creator.Type("press btn_audio_record_h");
            creator.ShowWhen("VoiceChat", "Game.psd");
            creator.Type("wait 1.6");
            // Releasing at the offset 0 300, off the button, cancels the recording. No bubble
            // shows and no 1.dat reaches the guest's folder.
            creator.Type("release btn_audio_record_h 0 300");
            creator.Type("wait 2");
            Assert.DoesNotContain("Talk0Bubble", creator.Type("show Game.psd"));
            Assert.DoesNotContain("Talk2Bubble", guest.Type("show Game.psd"));
            Assert.False(File.Exists(Path.Combine(guest.DataFolder, "1.dat")));

            creator.Type("press btn_audio_record_h");
            creator.ShowWhen("VoiceChat", "Game.psd");
            creator.Type("wait 1.6");
            // Releasing on the button sends the recording. Bubbles appear and the guest stores it
            // as 1.dat.
            creator.Type("release btn_audio_record_h");
            creator.ShowWhen("Talk0Bubble", "Game.psd");
            guest.ShowWhen("Talk2Bubble", "Game.psd");
            Assert.True(File.Exists(Path.Combine(guest.DataFolder, "1.dat")));

            // The test waits for the bubble to clear, so the one seen after btnReplay can only
            // come from the replay.
            guest.ShowWhen(shown => !shown.Contains("Talk2Bubble"), "Game.psd");
            guest.Type("click btnPlayer2Info");
            guest.ShowWhen("btnReplay", "PlayerInfoGroup.psd");
            guest.Type("click PlayerInfoGroup.psd/btnReplay");
            guest.ShowWhen("Talk2Bubble", "Game.psd");
        }
    }

    [Fact]
    public void PlayerInfoShowsTheDistanceBetweenPlayers()
    {
        // The locations differ by 0.01 degrees of latitude, about 1.11 km, so the shown distance
        // must fall between 1000 and 1200 metres.
        var (creator, guest) = TwoInARoom(new[] { "GPS_LAT=30.0", "GPS_LNG=120.0" }, new[] { "GPS_LAT=30.01", "GPS_LNG=120.0" });
        using (creator)
        using (guest)
        {
            guest.Type("wait 1");
            creator.Type("click btnPlayer1Info");
            var info = creator.ShowWhen("距离", "PlayerInfoGroup.psd");
            // The lazy match skips any text after the label and captures the first run of digits
            // before 米.
            var meters = int.Parse(Regex.Match(info, "距离\\S*?(\\d+)米").Groups[1].Value);
            Assert.InRange(meters, 1000, 1200);
        }
    }

    [Fact]
    public void AClientWhoseSocketDropsComesBackToTheSameTable()
    {
        // App.Bots supplies the other players for quick play and is disposed with the test.
        using (App.Bots())
        using (var client = LobbyTests.SignedIn("Cal"))
        {
            RoomTests.QuickPlay(client);
            client.ShowWhen(shown => Regex.Matches(shown, "HandCard").Count == 21, "Deck");
            var before = client.ShowWhen("dragTipGroup", "Game.psd");
            // Only the state sent on rejoining shows the deck count before the first flip.
            Assert.Contains("txtDeckCount \"\"", before);

            // The server's "drop" command cuts the client's socket. The rejoin is proven by the
            // deck count 19 that only the rejoin state shows.
            App.Server.Type("drop");
            var table = client.ShowWhen("txtDeckCount \"19\"", "Game.psd");
            // After rejoining, the room id and the 21 hand cards match what was shown before the
            // drop.
            Assert.Equal(Regex.Match(before, "txtRoomId \"\\S+\"").Value, Regex.Match(table, "txtRoomId \"\\S+\"").Value);
            Assert.Equal(21, Regex.Matches(client.Type("show Deck"), "HandCard").Count);

            client.ShowWhen("dragTipGroup", "Game.psd");
            // Dragging the first hand card 400 upward plays it, so play continues after the
            // rejoin.
            client.Type("drag cards/HandCard 0 400");
            client.ShowWhen("TrashCard", "MyTrashGrid");
        }
    }

    [Fact]
    public void APlayerWhoLeavesIsMarkedOffline()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        {
            Assert.DoesNotContain("objPlayer1Offline", creator.Type("show Game.psd"));
            // The guest is not in a using block, so this Dispose is what takes it off the table.
            guest.Dispose();
            creator.ShowWhen("objPlayer1Offline", "Game.psd");
        }
    }

    [Fact]
    public void TheBugReportTakesTheScreenshotAndUploadsTheMessage()
    {
        // A plain client is enough here, because the report button is already shown on its first
        // screen.
        using (var client = App.Client())
        {
            Assert.Contains("txtVersion \"V1.0.0\"", client.ShowWhen("btnReport", "BugReport"));
            client.Type("click BugReport/btnReport");
            client.ShowWhen("inputMsg", "BugMessage");
            // The screenshot file already exists once the message panel opens, before anything is
            // sent.
            Assert.True(File.Exists(Path.Combine(client.DataFolder, "bugreport-screenshot.txt")));
            client.Type("type BugMessage/inputMsg The deck froze");
            client.Type("click BugMessage/btnSend");
            client.ShowWhen("btnReport", "BugReport");
            // The uploaded text is a first line followed by the typed message, each ending in a
            // newline.
            Assert.Equal("Hand\nThe deck froze\n", File.ReadAllText(Path.Combine(client.DataFolder, "bugreport-upload.txt")));
        }
    }
}
