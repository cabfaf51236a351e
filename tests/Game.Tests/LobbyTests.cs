/*
 * Runs start-up and sign-in through App clients. SignedIn is the shared helper that other test
 * classes use to get a lobby. It adds a LOGIN_NAME setting, clicks the social sign-in on
 * StartPage.psd and waits for MainEnter.psd. Tests check what the lobby shows from the server,
 * automatic sign-in from a stored player, clearing a refused uuid, logout, and the update prompt.
 * The last test works on PlayerManager directly after World.Fresh to check how UUID is re-read.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The start, signing in, and the lobby it opens, as a user runs them.</summary>
public class LobbyTests
{
    /// <summary>Signs a new client in with the social sign-in and waits for the lobby.</summary>
    internal static App SignedIn(string name = "Alice", params string[] settings)
    {
        // A null folder gives the client a new data folder. The login name is added after any
        // caller settings.
        var client = App.Client(null, Append(settings, "LOGIN_NAME=" + name));
        client.ShowWhen("btnWeChatLogin", "StartPage.psd");
        client.Type("click StartPage.psd/btnWeChatLogin");
        client.ShowWhen("btnCreatGame", "MainEnter.psd");
        return client;
    }

    /// <summary>
    /// Returns a new array one longer, leaving the input untouched. An empty list gives a one-item
    /// array.
    /// </summary>
    static string[] Append(string[] list, string item)
    {
        var all = new string[list.Length + 1];
        list.CopyTo(all, 0);
        all[list.Length] = item;
        return all;
    }

    [Fact]
    public void SocialSignInShowsTheLobbyWithWhatTheServerHolds()
    {
        using (var client = SignedIn("Alice"))
        {
            // The test waits until the head texture shows as 8x8 before reading the rest of the
            // lobby.
            var lobby = client.ShowWhen("texture=8x8", "MainEnter.psd");
            Assert.Matches("txtID \"ID: \\d+\"", lobby);
            // The shown name is cut to its first four characters.
            Assert.Contains("txtName \"Alic\"", lobby);
            Assert.Contains("txtBeanCount \"1000\"", lobby);
            Assert.Contains("txtVip \"100\"", lobby);
            Assert.Contains("btnMessage button", client.Type("show MainBGContent.psd"));
        }
    }

    [Fact]
    public void TheStoredPlayerSignsInByItselfAndARefusedOneIsCleared()
    {
        string folder;
        // Reusing the first client's folder means the stored player signs in without a click.
        using (var first = SignedIn("Bob")) folder = first.DataFolder;
        using (var again = App.Client(folder))
            Assert.Contains("txtName \"Bob\"", again.ShowWhen("btnCreatGame", "MainEnter.psd"));

        // The server refuses the stored uuid. The start page returns, and the uuid entry is then
        // gone from PlayerPrefs.txt.
        using (var refused = App.Client(null, "uuid=nobody"))
        {
            refused.ShowWhen("btnWeChatLogin button", "StartPage.psd");
            refused.Type("wait 0.5");
            Assert.DoesNotContain("uuid=", File.ReadAllText(Path.Combine(refused.DataFolder, "PlayerPrefs.txt")));
        }

        // With no server to answer, the sign-in is offered again.
        using (var unanswered = App.Client(null, "uuid=nobody", "URL=http://127.0.0.1:9/"))
            unanswered.ShowWhen("btnWeChatLogin button", "StartPage.psd");
    }

    [Fact]
    public void TheLicencePanelOpensAndCloses()
    {
        using (var client = App.Client())
        {
            client.ShowWhen("btnShowLicense", "StartPage.psd");
            client.Type("click StartPage.psd/btnShowLicense");
            client.ShowWhen("btnClose", "License.psd");
            client.Type("click License.psd/content/btnClose");
            client.ShowWhen(shown => !shown.Contains("License.psd"));
        }
    }

    [Fact]
    public void AnUpdateTheServerOffersIsPromptedOnTheFirstLobby()
    {
        // The update offer lives on the shared server, so the finally block clears it even when
        // the test fails.
        App.Server.Type("update Version 2 is out");
        try
        {
            using (var client = SignedIn("Carl"))
            {
                var dialog = client.ShowWhen("Version 2 is out", "CommonDailog.psd");
                Assert.Contains("btnConfirm button", dialog);
            }
        }
        finally { App.Server.Type("update"); }
    }

    [Fact]
    public void LoggingOutGoesBackToTheStartPageAndTheNextStartAsksAgain()
    {
        string folder;
        using (var client = SignedIn("Dora"))
        {
            folder = client.DataFolder;
            client.Type("click MainBGContent.psd/btnSetting");
            client.ShowWhen("btnOK", "GameSetting.psd");
            // btnOK in the settings panel logs out and returns to the start page.
            client.Type("click GameSetting.psd/content/btnOK");
            client.ShowWhen("btnWeChatLogin button", "StartPage.psd");
        }
        using (var again = App.Client(folder))
        {
            again.ShowWhen("btnWeChatLogin button", "StartPage.psd");
            // After 1.5 seconds on the same folder the lobby has not opened, so the stored sign-in
            // was removed.
            again.Type("wait 1.5");
            Assert.DoesNotContain("MainEnter", again.Type("show"));
        }

        // Another account signed in after a logout in the same session is the one asked for.
        World.Fresh(typeof(PlayerManager));
        PlayerPrefs.SetString("uuid", "first");
        Assert.Equal("first", PlayerManager.Instance.UUID);
        // After Clean, UUID is read again from PlayerPrefs rather than kept from before.
        PlayerManager.Instance.Clean();
        PlayerPrefs.SetString("uuid", "second");
        Assert.Equal("second", PlayerManager.Instance.UUID);
    }
}
