/*
 * Checks two rule pieces. The first is how CardArranger.Sort groups a hand: fours, then threes,
 * then runs and pairs, with at most ten groups. The second is how the chi picker walks its levels.
 * ChiGroupSelectView shows the options whose Parentindex matches its level. Clicking a group that
 * has children opens another level, and clicking a leaf sends a DealPai306 frame over a loopback
 * socket.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Core.Src.Manager;
using Google.Protobuf.Collections;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>The rules table play rests on: the grouping of a dealt hand, and the chi picker's
/// levels and the set it sends.</summary>
public class RulesTests
{
    [Fact]
    public void ADealtHandIsGroupedFoursThreesThenRunsAndPairs()
    {
        World.Fresh(typeof(CardArranger));
        // The 18 cards must come back as groups of one to four cards, with no card lost.
        var groups = Singleton<CardArranger>.Instance.Sort(new List<int> { 9, 5, 105, 5, 5, 5, 8, 8, 8, 3, 1, 2, 110, 102, 107, 4, 104, 6 });
        Assert.Equal(new[] { 5, 5, 5, 5 }, groups[0]);
        Assert.Equal(new[] { 8, 8, 8 }, groups[1]);
        // The test expects 102, 107 and 110 to form one group, placed before the 1, 2, 3 run.
        Assert.Equal(new[] { 102, 107, 110 }, groups[2]);
        Assert.Equal(new[] { 1, 2, 3 }, groups[3]);
        Assert.Equal(18, groups.Sum(g => g.Length));
        Assert.All(groups, g => Assert.InRange(g.Length, 1, 4));
        // A pair and a smaller card come back pair first.
        Assert.Equal(new[] { 3, 3, 1 }, Singleton<CardArranger>.Instance.Sort(new List<int> { 1, 3, 3 })[0]);
    }

    [Fact]
    public void MoreThanTenGroupsShareTheTenthColumn()
    {
        World.Fresh(typeof(CardArranger));
        // Two threes and nine cards that make no pair or run: eleven groups.
        var hand = new List<int> { 5, 5, 5, 9, 9, 9, 1, 4, 6, 8, 10, 103, 105, 107, 109 };
        // Two threes plus nine unmatched singles make eleven groups. The tenth and eleventh
        // singles share groups[9], so there are 10 groups and the last holds 2 cards.
        var groups = Singleton<CardArranger>.Instance.Sort(hand);
        Assert.Equal(10, groups.Count);
        Assert.Equal(2, groups[9].Length);
        Assert.Equal(hand.OrderBy(c => c), groups.SelectMany(g => g).OrderBy(c => c));
    }

    /// <summary>
    /// Builds one option with its own Index, its parent's index and its cards.
    /// </summary>
    static ChiOne Chi(int index, int parent, params int[] pais)
    {
        var chi = new ChiOne { Index = index, Parentindex = parent };
        chi.Pais.Add(pais);
        return chi;
    }

    /// <summary>
    /// First throws if no group with that index is on screen.
    /// </summary>
    static GameObject Group(int index)
    {
        return Object.FindObjectsOfType<GroupSelectView>().First(g => g.GroupIndex == index).gameObject;
    }

    [Fact]
    public void TheChiPickerOpensAnotherLevelAndSendsThePathOfTheChosenSet()
    {
        World.Fresh(typeof(CommandManager), typeof(ActionManager), typeof(RoomManager), typeof(PlayerManager));
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        SocketManager.instance.Connect("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
        using (var peer = server.AcceptTcpClient())
        {
            World.Until(() => CommandManager.Instance.IsConnected);
            // Options 1 and 2 hang under 0, and options 3 and 4 hang under option 1.
            var options = new RepeatedField<ChiOne> { Chi(1, 0, 1, 2, 3), Chi(2, 0, 2, 3, 4), Chi(3, 1, 3, 4, 5), Chi(4, 1, 1, 2, 3) };
            var table = new GameObject("ChiSelectGroup").AddComponent<UITable>();
            var picker = PoolManager.Pools["Game"].Spawn("ChiSelectPanel");
            picker.parent = table.transform;
            // Level 0 shows only the options under parent 0, which are groups 1 and 2.
            picker.GetComponent<ChiGroupSelectView>().SetData(0, options, 3);
            Assert.Equal(new[] { 1, 2 }, Object.FindObjectsOfType<GroupSelectView>().Select(g => g.GroupIndex).OrderBy(i => i));

            // Group 1 has children, so clicking it opens a second picker and sends nothing.
            EngineLoop.SendMessage(Group(1), "OnClick");
            Assert.Equal(2, Object.FindObjectsOfType<ChiGroupSelectView>().Length);
            Assert.Equal(0, peer.Available);

            EngineLoop.SendMessage(Group(4), "OnClick");
            var frame = Frames.Read(peer.GetStream());
            Assert.Equal(DealPai306Command.code, frame.code);
            var request = DealPaiRequest.Parser.ParseFrom(frame.body);
            Assert.Equal(2, request.Cmdtype);
            // The frame carries Cmdtype 2 and the path of chosen indices: 0 for the root, then 1,
            // then 4.
            Assert.Equal(new[] { 0, 1, 4 }, request.Chipais);
            // One frame later every picker has been removed.
            World.Frames(1);
            Assert.Empty(Object.FindObjectsOfType<ChiGroupSelectView>());
        }
        SocketManager.instance.Close();
        server.Stop();
    }
}
