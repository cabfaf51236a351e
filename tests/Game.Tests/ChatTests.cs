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
        var creator = LobbyTests.SignedIn("Ada", creatorSettings ?? new string[0]);
        var guest = LobbyTests.SignedIn("Ben", guestSettings ?? new string[0]);
        string roomId = RoomTests.CreateRoom(creator);
        RoomTests.JoinRoom(guest, roomId);
        guest.ShowWhen("txtName \"Ada\"", "Game.psd");
        creator.ShowWhen("txtName \"Ben\"", "Game.psd");
        return (creator, guest);
    }

    [Fact]
    public void APhraseAndAnEmojiShowOnTheSendersSeatForEveryone()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        using (guest)
        {
            creator.Type("click biaoqing");
            creator.ShowWhen("btnTalk3", "objFace");
            creator.Type("click objFace/btnTalk3");
            creator.ShowWhen("Talk0Bubble", "Game.psd");
            guest.ShowWhen("Talk2Bubble", "Game.psd");

            guest.Type("click biaoqing");
            guest.ShowWhen("btnbiaoqing_5", "objFace");
            guest.Type("click objFace/btnbiaoqing_5");
            Assert.Contains("btnPlayer0Info button sprite=btnbiaoqing_5@button", guest.ShowWhen("btnbiaoqing_5@button", "Game.psd"));
            Assert.Contains("btnPlayer1Info button sprite=btnbiaoqing_5@button", creator.ShowWhen("btnbiaoqing_5@button", "Game.psd"));
        }
    }

    [Fact]
    public void AVoiceMessageIsRecordedSentAndPlayedByTheOthers()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        using (guest)
        {
            creator.Type("press btn_audio_record_h");
            creator.ShowWhen("VoiceChat", "Game.psd");
            creator.Type("wait 1.6");
            creator.Type("release btn_audio_record_h");
            creator.ShowWhen("Talk0Bubble", "Game.psd");
            guest.ShowWhen("Talk2Bubble", "Game.psd");
            Assert.True(File.Exists(Path.Combine(guest.DataFolder, "1.dat")));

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
        var (creator, guest) = TwoInARoom(new[] { "GPS_LAT=30.0", "GPS_LNG=120.0" }, new[] { "GPS_LAT=30.01", "GPS_LNG=120.0" });
        using (creator)
        using (guest)
        {
            guest.Type("wait 1");
            creator.Type("click btnPlayer1Info");
            var info = creator.ShowWhen("距离", "PlayerInfoGroup.psd");
            var meters = int.Parse(Regex.Match(info, "距离\\S*?(\\d+)米").Groups[1].Value);
            Assert.InRange(meters, 1000, 1200);
        }
    }

    [Fact]
    public void AClientWhoseSocketDropsComesBackToTheSameTable()
    {
        App.Server.Type("bots on");
        try
        {
            using (var client = LobbyTests.SignedIn("Cal"))
            {
                RoomTests.QuickPlay(client);
                client.ShowWhen(shown => Regex.Matches(shown, "HandCard").Count == 21, "Deck");
                client.ShowWhen("dragTipGroup", "Game.psd");
                client.Type("drag cards/HandCard 0 400");
                client.ShowWhen("txtDeckCount \"18\"", "Game.psd");
                string room = Regex.Match(client.Type("show roomInfo"), "txtRoomId \"(\\S+)\"").Groups[1].Value;

                App.Server.Type("drop");
                client.Type("wait 2");
                var table = client.ShowWhen(shown => shown.Contains("txtDeckCount \"18\"") && Regex.Matches(shown, "HandCard").Count == 20, "Game.psd");
                Assert.Contains("txtRoomId \"" + room + "\"", table);
                Assert.Single(Regex.Matches(client.Type("show MyTrashGrid"), "TrashCard"));
            }
        }
        finally { App.Server.Type("bots off"); }
    }

    [Fact]
    public void APlayerWhoLeavesIsMarkedOffline()
    {
        var (creator, guest) = TwoInARoom();
        using (creator)
        {
            Assert.DoesNotContain("objPlayer1Offline", creator.Type("show Game.psd"));
            guest.Dispose();
            creator.ShowWhen("objPlayer1Offline", "Game.psd");
        }
    }

    [Fact]
    public void TheBugReportTakesTheScreenshotAndUploadsTheMessage()
    {
        using (var client = App.Client())
        {
            Assert.Contains("txtVersion \"V1.0.0\"", client.ShowWhen("btnReport", "BugReport"));
            client.Type("click BugReport/btnReport");
            client.ShowWhen("inputMsg", "BugMessage");
            Assert.True(File.Exists(Path.Combine(client.DataFolder, "bugreport-screenshot.txt")));
            client.Type("type BugMessage/inputMsg The deck froze");
            client.Type("click BugMessage/btnSend");
            client.ShowWhen("btnReport", "BugReport");
            Assert.Equal("Hand\nThe deck froze\n", File.ReadAllText(Path.Combine(client.DataFolder, "bugreport-upload.txt")));
        }
    }
}
