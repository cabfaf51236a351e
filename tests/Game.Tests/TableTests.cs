using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Table play against stand-in players: deal, turns, playing and flipping cards, claims,
/// round and match results and the next round, as a user plays them.</summary>
public class TableTests : IDisposable
{
    readonly App client;

    readonly IDisposable bots = App.Bots();

    public TableTests()
    {
        client = LobbyTests.SignedIn("Tab");
    }

    public void Dispose()
    {
        client.Dispose();
        bots.Dispose();
    }

    static int CardId(string sprite)
    {
        var m = Regex.Match(sprite, "(s|b)_(?:s_|fp_)?card(\\d+)");
        return (m.Groups[1].Value == "b" ? 100 : 0) + int.Parse(m.Groups[2].Value);
    }

    /// <summary>The hand as the columns show it: (column, card id) for each card.</summary>
    List<(int column, int card)> Hand()
    {
        var hand = new List<(int, int)>();
        int column = -1;
        foreach (var line in client.Type("show Deck").Split('\n'))
        {
            var c = Regex.Match(line, "column(\\d+)");
            if (c.Success) column = int.Parse(c.Groups[1].Value);
            var s = Regex.Match(line, "HandCard sprite=(\\S+)");
            if (s.Success) hand.Add((column, CardId(s.Groups[1].Value)));
        }
        return hand;
    }

    static readonly int[] Kinds = Enumerable.Range(1, 10).Concat(Enumerable.Range(101, 10)).ToArray();

    /// <summary>The cards no copy of which the hand holds.</summary>
    static IEnumerable<int> Lacking(List<(int column, int card)> hand) { return Kinds.Where(c => hand.All(h => h.card != c)); }

    /// <summary>The runs of three holding the card whose other two cards the hand holds.</summary>
    static List<int[]> ChiSets(List<(int column, int card)> hand, int card)
    {
        return Enumerable.Range(card - 2, 3).Select(s => new[] { s, s + 1, s + 2 })
            .Where(set => set.All(c => c % 100 >= 1 && c % 100 <= 10 && c / 100 == card / 100) && set.All(c => c == card || hand.Any(h => h.card == c)))
            .ToList();
    }

    /// <summary>Waits for the deal (as its dealer) and the local player's turn. The fourth copy of
    /// each card the hand holds three times goes into the wall under two flips of cards the hand
    /// lacks, so no one else puts it on the table (a pao) or flips it in a test's first turns.</summary>
    List<(int column, int card)> MyTurn()
    {
        client.ShowWhen(shown => Regex.Matches(shown, "HandCard").Count == 21, "Deck");
        client.ShowWhen("dragTipGroup", "Game.psd");
        var hand = Hand();
        foreach (var three in hand.GroupBy(h => h.card).Where(g => g.Count() == 3)) App.Server.Type("flip " + three.Key);
        foreach (int card in Lacking(hand).Take(2).Reverse()) App.Server.Type("flip " + card);
        return hand;
    }

    /// <summary>Deals a quick game (the creator deals) and waits for the local player's turn.</summary>
    List<(int column, int card)> DealtAndMyTurn()
    {
        RoomTests.QuickPlay(client);
        return MyTurn();
    }

    /// <summary>Leaves the room and deals another quick game.</summary>
    List<(int column, int card)> DealtAgain()
    {
        RoomTests.AskToLeave(client);
        client.ShowWhen("btnCreatGame", "MainEnter.psd");
        return DealtAndMyTurn();
    }

    /// <summary>Plays the first card of a column whose first card isn't one of those kept.</summary>
    int PlayAnyBut(List<(int column, int card)> hand, params int[] kept)
    {
        var first = hand.GroupBy(h => h.column).Select(g => g.First()).First(h => !kept.Contains(h.card));
        client.Type("drag column" + first.column + "/cards/HandCard 0 400");
        return first.card;
    }

    /// <summary>Steers the card to the next flip, plays a card of none of the sets, chis the card
    /// with the picker's given row and returns my desk once it holds the set.</summary>
    string ChiTheNextFlip(List<(int column, int card)> hand, int chiCard, List<int[]> sets, int row)
    {
        App.Server.Type("flip " + chiCard);
        PlayAnyBut(hand, sets.SelectMany(set => set).ToArray());
        OfferedCard("opt_chi_n");
        client.Type("click opt_chi_n");
        client.ShowWhen("ChiSelectGroupGrid", "ChiSelectGroup");
        client.Type("click ChiSelectGroup/ChiSelectPanel/table/ChiSelectGroupGrid#" + row);
        return client.ShowWhen(shown => Regex.Matches(shown, "DeskCard").Count == 3, "MyDeskGrid");
    }

    static string DeskSprite(int card) { return (card > 100 ? "b" : "s") + "_s_card" + card % 100; }

    /// <summary>The card on the table, once a claim is offered on it.</summary>
    int OfferedCard(string button)
    {
        client.ShowWhen(button + " button", "actionGroup");
        return CardId(Regex.Match(client.Type("show timeGroup"), "GetCard\\s+card sprite=(\\S+)").Groups[1].Value);
    }

    [Fact]
    public void ThePlayedCardGoesToItsPileAndTheNextPlayerFlips()
    {
        var hand = DealtAndMyTurn();
        Assert.Equal(21, hand.Count);
        var seated = client.Type("show Game.psd");
        Assert.Contains("txtRound \"局数：", seated);
        Assert.Contains("txtName \"Bot", seated);
        int played = PlayAnyBut(hand, 0);
        var table = client.ShowWhen("txtDeckCount \"18\"", "Game.psd");
        Assert.Contains("GetCard", table);
        Assert.Contains("spDeckCard", table);
        Assert.Contains(DeskSprite(played), client.ShowWhen("TrashCard", "MyTrashGrid"));
        Assert.Equal(20, Hand().Count);
        Assert.DoesNotContain("dragTipGroup", client.Type("show Game.psd"));
    }

    [Fact]
    public void ACardNotDraggedOutOfTheHandOrDraggedOutOfTurnStaysInTheHand()
    {
        var hand = DealtAndMyTurn();
        client.Type("drag cards/HandCard 0 150");
        client.Type("wait 1");
        Assert.Equal(21, Hand().Count);
        Assert.Contains("dragTipGroup", client.Type("show Game.psd"));

        PlayAnyBut(hand, 0);
        client.ShowWhen("TrashCard", "MyTrashGrid");
        client.Type("drag cards/HandCard 0 400");
        client.Type("wait 1");
        Assert.Equal(20, Hand().Count);
        Assert.Single(Regex.Matches(client.Type("show MyTrashGrid"), "TrashCard"));
    }

    [Fact]
    public void PengMeldsTheClaimedCardOntoMyDesk()
    {
        var hand = DealtAndMyTurn();
        int pengCard = hand.GroupBy(h => h.card).First(g => g.Count() == 2).Key;
        App.Server.Type("flip " + pengCard);
        PlayAnyBut(hand, pengCard);
        int card = OfferedCard("opt_peng_n");
        // A second drag before my next turn goes back into the hand.
        PlayAnyBut(Hand(), pengCard);
        client.Type("wait 1");
        client.Type("click opt_peng_n");
        var desk = client.ShowWhen(shown => Regex.Matches(shown, "DeskCard").Count == 3, "MyDeskGrid");
        Assert.Equal(3, Regex.Matches(desk, "sprite=" + DeskSprite(card)).Count);
        client.ShowWhen("dragTipGroup", "Game.psd");
        Assert.Equal(18, Hand().Count);
    }

    [Fact]
    public void ChiOpensThePickerAndMeldsTheChosenSet()
    {
        // A card the hand lacks and can chi in two sets, dealt again until the hand has one.
        var hand = DealtAndMyTurn();
        int chiCard;
        while ((chiCard = Lacking(hand).FirstOrDefault(c => ChiSets(hand, c).Count >= 2)) == 0) hand = DealtAgain();
        var sets = ChiSets(hand, chiCard);
        var desk = ChiTheNextFlip(hand, chiCard, sets, 2);
        Assert.All(sets[1], c => Assert.Contains(DeskSprite(c), desk));
        Assert.DoesNotContain("ChiSelectPanel", client.Type("show Game.psd"));
    }

    [Fact]
    public void MyPengOrWeiOfACardInMyChiStartsItsOwnGroup()
    {
        // A hand holding one card three times and lacking a card it can chi with one of them,
        // dealt again until it has one. The fourth copy comes up after the chi.
        var hand = DealtAndMyTurn();
        int three, chiCard;
        while (true)
        {
            var threes = hand.GroupBy(h => h.card).Where(g => g.Count() == 3).Select(g => g.Key).ToList();
            three = threes.Count == 1 ? threes[0] : 0;
            chiCard = Lacking(hand).FirstOrDefault(c => ChiSets(hand, c).Any(set => set.Contains(three)));
            if (chiCard > 0) break;
            hand = DealtAgain();
        }
        var sets = ChiSets(hand, chiCard);
        ChiTheNextFlip(hand, chiCard, sets, sets.FindIndex(set => set.Contains(three)) + 1);
        client.ShowWhen("dragTipGroup", "Game.psd");
        PlayAnyBut(Hand(), three);
        for (var end = DateTime.Now.AddSeconds(30); Hand().Any(h => h.card == three); client.Type("wait 0.2"))
        {
            Assert.True(DateTime.Now < end, "the two copies left in the hand were never melded");
            var shown = client.Type("show Game.psd");
            if (shown.Contains("opt_peng_n button") && OfferedCard("opt_peng_n") == three) client.Type("click opt_peng_n");
            else if (shown.Contains("opt_guo button")) client.Type("click opt_guo");
        }
        client.ShowWhen(shown => Regex.Matches(shown, "DeskCard").Count == 6, "MyDeskGrid");
    }

    [Fact]
    public void MyOwnFlipOfACardMyHandHoldsTwiceMeldsAsWei()
    {
        var hand = DealtAndMyTurn();
        int weiCard = hand.GroupBy(h => h.card).First(g => g.Count() == 2).Key;
        // The next player flips a card the hand lacks, the player after plays, then I flip the wei card.
        App.Server.Type("flip " + weiCard);
        App.Server.Type("flip " + Lacking(hand).First());
        PlayAnyBut(hand, weiCard);
        var desk = client.ShowWhen(shown =>
        {
            if (shown.Contains("opt_guo button")) client.Type("click opt_guo");
            return Regex.Matches(shown, "DeskCard").Count == 3;
        }, "Game.psd");
        Assert.Equal(2, Regex.Matches(desk, "sprite=card_black_small").Count);
        Assert.Contains("sprite=" + DeskSprite(weiCard), desk);
        client.ShowWhen("dragTipGroup", "Game.psd");
        Assert.Equal(18, Hand().Count);
    }

    [Fact]
    public void PassingLeavesTheFlippedCardToItsPile()
    {
        var hand = DealtAndMyTurn();
        int pengCard = hand.GroupBy(h => h.card).First(g => g.Count() == 2).Key;
        App.Server.Type("flip " + pengCard);
        PlayAnyBut(hand, pengCard);
        int card = OfferedCard("opt_guo");
        client.Type("click opt_guo");
        Assert.Contains(DeskSprite(card), client.ShowWhen("TrashCard", "NextTrashGrid"));
        Assert.DoesNotContain("actionGroup", client.Type("show Game.psd"));
        Assert.Empty(Regex.Matches(client.Type("show MyDeskGrid"), "DeskCard"));
    }

    /// <summary>Wins on the next card offered and opens the round's result.</summary>
    string WinAndShowTheResult()
    {
        App.Server.Type("hu");
        PlayAnyBut(Hand(), 0);
        client.ShowWhen("opt_hu_n button", "actionGroup");
        client.Type("click opt_hu_n");
        client.ShowWhen("btnShowResult button", "Game.psd");
        client.Type("click btnShowResult");
        return client.ShowWhen("inputTotalPoint", "MatchResult.psd");
    }

    [Fact]
    public void HuEndsTheRoundAndTheLastRoundEndsTheMatch()
    {
        DealtAndMyTurn();
        var result = WinAndShowTheResult();
        Assert.Contains("objWin", result);
        Assert.Contains("inputTotalPoint \"10\"", result);
        client.Type("click MatchResult.psd/content/btnBack");
        var totals = client.ShowWhen("GameResultlPlayerInfo", "GameResult.psd");
        Assert.Equal(3, Regex.Matches(totals, "GameResultlPlayerInfo").Count);
        Assert.Contains("txtNickName \"Tab\"", totals);
        Assert.Equal(2, Regex.Matches(totals, "inputTotalScore \"-5\"").Count);
        client.Type("click GameResult.psd/content/btnBack");
        client.ShowWhen("btnCreatGame", "MainEnter.psd");
    }

    [Fact]
    public void ReadyingAfterARoundDealsTheNextOneWithItsOwnResult()
    {
        RoomTests.CreateRoom(client);
        MyTurn();
        WinAndShowTheResult();
        client.Type("click MatchResult.psd/content/btnReplay");
        client.ShowWhen("txtRound \"局数：2/16\"", "Game.psd");
        Assert.DoesNotContain("MatchResult", client.Type("show"));
        MyTurn();
        Assert.Empty(Regex.Matches(client.Type("show MyTrashGrid"), "TrashCard"));
        Assert.Contains("inputHu \"10\"", WinAndShowTheResult());
    }
}
