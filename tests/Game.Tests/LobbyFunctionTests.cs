/*
 * Runs the lobby's panels from a signed-in client: rules, system messages, the marquee, score
 * history, invite codes, sharing, player info and settings. Tests seed App.Server with "news"
 * lines and check what the client shows, timing the marquee with DateTime.Now. Shares are checked
 * by reading files in the client's DataFolder. Settings are shown to survive a restart on the same
 * folder. A last direct check loads the "Start" prefab through World.Fresh and PlayerPrefs to
 * inspect the music AudioSource.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>The lobby's functions, as a user runs them from the lobby of a signed-in client.</summary>
public class LobbyFunctionTests
{
    [Fact]
    public void RulesShowTheRulesText()
    {
        using (var client = LobbyTests.SignedIn("Hana"))
        {
            client.Type("click MainBGContent.psd/btnRule");
            Assert.Contains("txtRuleContent \"游戏规则", client.ShowWhen("txtRuleContent", "Rule.psd"));
            client.Type("click Rule.psd/content/btnBack");
            // The predicate form of ShowWhen waits until the rule panel is gone from the whole
            // display.
            client.ShowWhen(shown => !shown.Contains("Rule.psd"));
        }
    }

    [Fact]
    public void MessagesShowTheLastSystemMessage()
    {
        // Per these tests, "news" takes a kind, a time and the text. Kind 1 lines feed the message
        // panel, and only the latest of them is expected there.
        App.Server.Type("news 1 5 Old news");
        App.Server.Type("news 1 5 Tables open at nine");
        App.Server.Type("news 2 1 Welcome");
        using (var client = LobbyTests.SignedIn("Ivan"))
        {
            client.Type("click MainBGContent.psd/btnMessage");
            // The content starts with a newline, escaped as \n in the shown text. After three more
            // seconds it is still unchanged.
            Assert.Contains("txtContent \"\\nTables open at nine\"", client.ShowWhen("nine", "Message.psd"));
            client.Type("wait 3");
            Assert.Contains("txtContent \"\\nTables open at nine\"", client.Type("show Message.psd"));
        }
    }

    [Fact]
    public void TheMarqueeRunsEachLineOnceForItsShowtime()
    {
        // Random suffixes keep these lines apart from any other news the shared server holds.
        string one = "Marquee " + Path.GetRandomFileName(), two = "Marquee " + Path.GetRandomFileName();
        App.Server.Type("news 2 5 " + one);
        App.Server.Type("news 2 3 " + two);
        using (var client = LobbyTests.SignedIn("Iris"))
        {
            Assert.Contains("txtContent \"" + one + "\"", client.ShowWhen(one, "PaoMa.psd"));
            // The first line shows for its 5 seconds, so the second line should appear between 4
            // and 6.5 seconds after the first.
            var start = DateTime.Now;
            client.ShowWhen(two, "PaoMa.psd");
            Assert.InRange((DateTime.Now - start).TotalSeconds, 4, 6.5);
            // The second line runs its 3 seconds and goes. Two more seconds with no "Marquee"
            // shown proves neither line repeats.
            client.ShowWhen(shown => !shown.Contains(two));
            client.Type("wait 2");
            Assert.DoesNotContain("Marquee", client.Type("show"));
        }
    }

    [Fact]
    public void ScoreHistoryListsTheMatchesPlayed()
    {
        using (App.Bots())
        using (var client = LobbyTests.SignedIn("Jack"))
        {
            RoomTests.QuickPlay(client);
            // Leaving after a quick-play match gives the score history a row for that match.
            RoomTests.AskToLeave(client);
            client.ShowWhen("btnScore", "MainBGContent.psd");
            client.Type("click MainBGContent.psd/btnScore");
            var rows = client.ShowWhen("scoreItemGroup", "ScoreHistory.psd");
            Assert.Contains("txtName1 \"Jack\"", rows);
            Assert.Contains("txtName2 \"Bot", rows);
            // The match time starts with a four-digit year after the label.
            Assert.Matches("txtTime \"对战时间：\\d{4}-", rows);
        }
    }

    /// <summary>
    /// Clicks one digit button per character, named btnNumber0 to btnNumber9, then confirms.
    /// </summary>
    static void TypeCode(App client, string code)
    {
        foreach (char digit in code) client.Type("click InvitCodeDailog.psd/content/numberGroup/btnNumber" + digit);
        client.Type("click InvitCodeDailog.psd/content/btnConfirm");
    }

    [Fact]
    public void AnInviteCodeTheServerRefusesShowsItsMessageAndOneItAcceptsHidesTheButton()
    {
        string friendId;
        // The friend's ID is read from its lobby and padded with zeros to six digits, so "42"
        // becomes "000042". The friend is disposed before the code is used.
        using (var friend = LobbyTests.SignedIn("Kim"))
            friendId = Regex.Match(friend.Type("show txtID"), "ID: (\\d+)").Groups[1].Value.PadLeft(6, '0');
        using (var client = LobbyTests.SignedIn("Lou"))
        {
            client.Type("click MainEnter.psd/btnInvitCode");
            client.ShowWhen("btnConfirm", "InvitCodeDailog.psd");
            // The server refuses 999999, and after the dialog closes the invite button is still
            // offered.
            TypeCode(client, "999999");
            Assert.Contains("邀请码无效", client.ShowWhen("txtContent", "CommonDailog.psd"));
            client.Type("click CommonDailog.psd/content/btnConfirm");
            client.ShowWhen(shown => !shown.Contains("CommonDailog.psd"));
            Assert.Contains("btnInvitCode", client.Type("show MainEnter.psd"));

            // The accepted code removes the invite button from the lobby once "1100" shows there,
            // and the code dialog is gone.
            TypeCode(client, friendId);
            Assert.Contains("邀请码输入成功", client.ShowWhen("txtContent", "CommonDailog.psd"));
            var lobby = client.ShowWhen("1100", "MainEnter.psd");
            Assert.DoesNotContain("btnInvitCode", lobby);
            Assert.DoesNotContain("InvitCodeDailog.psd", client.Type("show"));
        }
    }

    [Fact]
    public void SharingFromTheLobbyWritesWhatItShares()
    {
        using (var client = LobbyTests.SignedIn("Mia"))
        {
            client.Type("click MainBGContent.psd/btnInvit");
            client.ShowWhen("btnWechat", "InvitShareDailog.psd");
            // Two share targets are clicked before confirming, so share.txt gets two lines in
            // click order: picture first, then screen.
            client.Type("click InvitShareDailog.psd/content/btnWechat");
            client.Type("click InvitShareDailog.psd/content/btnPyq");
            client.Type("click InvitShareDailog.psd/content/btnConfirm");
            client.ShowWhen(shown => !shown.Contains("InvitShareDailog.psd"));
            var shared = File.ReadAllLines(Path.Combine(client.DataFolder, "share.txt"));
            Assert.Equal(2, shared.Length);
            Assert.StartsWith("picture\tMia invites you", shared[0]);
            Assert.StartsWith("screen\tMia invites you", shared[1]);
        }
    }

    [Fact]
    public void PlayerInfoShowsNameIdAndIp()
    {
        using (var client = LobbyTests.SignedIn("Ned"))
        {
            client.Type("click HeadGroup/btnIconFrame");
            var info = client.ShowWhen("texture=", "PlayerInfoGroup.psd");
            // The doubled backslashes make the regex match a literal "\n" in the shown text
            // between name, ID and IP.
            Assert.Matches("txtContent \"名称:Ned\\\\nID:\\d+\\\\nIP:127.0.0.1\"", info);
            client.Type("click PlayerInfoGroup.psd/btnClose");
            client.ShowWhen(shown => !shown.Contains("PlayerInfoGroup.psd"));
        }
    }

    [Fact]
    public void SettingsAreKeptAndShownAgain()
    {
        string folder;
        using (var client = LobbyTests.SignedIn("Ola"))
        {
            // The folder is kept so a second client can start from the same stored settings.
            folder = client.DataFolder;
            client.Type("click MainBGContent.psd/btnSetting");
            var settings = client.ShowWhen("togMusic", "GameSetting.psd");
            Assert.Contains("togMusic [x]", settings);
            // Music is turned off and the R colour and H type are chosen. Closing the panel is
            // what leaves them stored.
            client.Type("click GameSetting.psd/content/togMusic");
            client.Type("click GameSetting.psd/content/checkGroup/togColorR");
            client.Type("click GameSetting.psd/content/checkGroup/togTypeH");
            client.Type("click GameSetting.psd/content/btnClose");
        }
        // A client on the same folder signs in by itself, as LobbyTests shows, and then shows the
        // kept choices.
        using (var again = App.Client(folder))
        {
            again.ShowWhen("btnSetting", "MainBGContent.psd");
            again.Type("click MainBGContent.psd/btnSetting");
            var settings = again.ShowWhen("togMusic", "GameSetting.psd");
            Assert.Contains("togMusic [ ]", settings);
            Assert.Contains("togSound [x]", settings);
            Assert.Contains("togColorR [x]", settings);
            Assert.Contains("togColorB [ ]", settings);
            Assert.Contains("togTypeH [x]", settings);
            Assert.Contains("togTypeP [ ]", settings);
            again.Type("click GameSetting.psd/content/btnClose");
            again.ShowWhen(shown => !shown.Contains("GameSetting.psd"));
            // Reopening the panel shows the kept choices again.
            again.Type("click MainBGContent.psd/btnSetting");
            Assert.Contains("togColorR [x]", again.ShowWhen("togMusic", "GameSetting.psd"));
        }

        // The background music follows its own setting, with the sound effects off.
        World.Fresh();
        PlayerPrefs.SetInt("IsMusicEffectEnable", 0);
        // Only PlayerPrefs is set before the scene loads, and one frame lets its start-up code
        // run.
        var scene = UnityEngine.Object.Instantiate(Resources.Load("Start") as GameObject);
        World.Frames(1);
        var music = scene.GetComponentInChildren<AudioSource>();
        Assert.Equal(0.05f, music.volume);
        scene.GetComponentInChildren<SoundManager>().StopMusicBG();
        // Music time that stays frozen over 20 ms shows the background music has stopped playing.
        float pausedAt = music.time;
        Thread.Sleep(20);
        Assert.Equal(pausedAt, music.time);
    }
}
