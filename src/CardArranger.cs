/*
 * Splits a hand of card IDs, which fall in 1–10 and 101–110 in the patterns below, into numbered
 * groups and returns each group's IDs as one array. Both Sort overloads copy the input into
 * CardData objects kept in shared instance fields, so one call's state is reset by the next.
 * Arrange first claims every four- and three-of-a-kind. It then runs FindGroup over a fixed list
 * of patterns in priority order, re-sorting the list ascending or descending between steps.
 * Claimed cards are marked used, so earlier patterns win any card that later ones could also use.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 牌整理类
/// </summary>
public class CardArranger : Singleton<CardArranger>
{
    /// <summary>
    /// Running group counter. Arrange resets it to 0 and each claimed group takes the next value.
    /// </summary>
    private int groupId = 0;
    private List<CardData> handleCards;
    private Queue<CardData> myCards = new Queue<CardData>();
    /// <summary>
    /// Holds lists of cards keyed by cardId while Sort and Arrange look for repeats. Arrange later
    /// rebuilds it keyed by groupId.
    /// </summary>
    private Dictionary<int, List<CardData>> handleCardsDict;

    /// <summary>
    /// Each CardData is added both to the flat list and to the bucket for its ID. An input of [3,
    /// 3, 3, 5] gives one bucket of three cards for ID 3 and one of one card for ID 5.
    /// </summary>
    public List<int[]> Sort(List<int> cardsPile)
    {
        handleCards = new List<CardData>();
        handleCardsDict = new Dictionary<int, List<CardData>>();
        for (int i = 0; i < cardsPile.Count; i++)
        {
            CardData card = new CardData();
            card.cardId = cardsPile[i];
            handleCards.Add(card);
            if (handleCardsDict.ContainsKey(cardsPile[i]))
            {
                handleCardsDict[cardsPile[i]].Add(card);
            }
            else
            {
                List<CardData> cards = new List<CardData>();
                cards.Add(card);
                handleCardsDict.Add(cardsPile[i], cards);
            }
        }
        return Arrange();
    }

    /// <summary>
    /// Same as the list overload, for a protobuf RepeatedField input.
    /// </summary>
    public List<int[]> Sort(Google.Protobuf.Collections.RepeatedField<int> cardsPile)
    {
        handleCards = new List<CardData>();
        handleCardsDict = new Dictionary<int, List<CardData>>();
        for (int i = 0; i < cardsPile.Count; i++)
        {
            CardData card = new CardData();
            card.cardId = cardsPile[i];
            handleCards.Add(card);
            if (handleCardsDict.ContainsKey(cardsPile[i]))
            {
                handleCardsDict[cardsPile[i]].Add(card);
            }
            else
            {
                List<CardData> cards = new List<CardData>();
                cards.Add(card);
                handleCardsDict.Add(cardsPile[i], cards);
            }
        }
        return Arrange();
    }

    /// <summary>
    /// 整理排版,计算出的结果中，同组的牌放在一起,最后返回的数组将按组提出
    /// </summary>
    /// <returns></returns>
    private List<int[]> Arrange()
    {
        groupId = 0;

        //先找4个的
        foreach (KeyValuePair<int, List<CardData>> kvp in handleCardsDict)
        {
            // Only a bucket of exactly four takes this branch. These groups, and the triples
            // below, get IDs without the cap of 10 that FindGroup applies.
            if (kvp.Value.Count == 4)
            {
                groupId++;
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    kvp.Value[i].isMarkUse = true;
                    kvp.Value[i].groupId = groupId;
                }
            }
        }

        //找3个的
        foreach (KeyValuePair<int, List<CardData>> kvp in handleCardsDict)
        {
            if (kvp.Value.Count == 3)
            {
                groupId++;
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    kvp.Value[i].isMarkUse = true;
                    kvp.Value[i].groupId = groupId;
                }
            }
        }

        // FindGroup matches a pattern's IDs in list order, so each pattern needs its first ID
        // placed before the later ones. Ascending order serves patterns whose IDs rise, like 101,
        // 102, 103.
        CardsBubbleSort(handleCards, false);

        // Each call claims at most one group, so a pattern is run twice to catch a second copy in
        // the same hand.
        FindGroup(handleCards, new int[] { 101, 102, 103 });
        FindGroup(handleCards, new int[] { 101, 102, 103 });
        FindGroup(handleCards, new int[] { 102, 107, 110 });
        FindGroup(handleCards, new int[] { 102, 107, 110 });


        FindGroup(handleCards, new int[] { 1, 2, 3 });
        FindGroup(handleCards, new int[] { 1, 2, 3 });
        FindGroup(handleCards, new int[] { 2, 7, 10 });
        FindGroup(handleCards, new int[] { 2, 7, 10 });
        // Descending order puts the 101–110 cards ahead of 1–10, which the pattern i, i, i−100
        // needs. For example 105, 105, 5 only matches if both 105s come before the 5.
        CardsBubbleSort(handleCards, true);
        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i, i, (i - 100) });
        }

        // Ascending order puts 1–10 first for the pattern i, i, i+100, such as 4, 4, 104.
        CardsBubbleSort(handleCards, false);
        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i, i, (i + 100) });
        }

        CardsBubbleSort(handleCards, true);
        // These patterns start with a higher ID, for example 3, 3 then 1, so they are run on the
        // descending list.
        FindGroup(handleCards, new int[] { 3, 3, 1 });
        FindGroup(handleCards, new int[] { 2, 2, 1 });
        FindGroup(handleCards, new int[] { 7, 7, 2 });
        FindGroup(handleCards, new int[] { 10, 10, 7 });


        // Switches back to ascending because these patterns end with the higher ID, for example 1,
        // 1 then 3.
        CardsBubbleSort(handleCards, false);
        FindGroup(handleCards, new int[] { 1, 1, 3 });
        FindGroup(handleCards, new int[] { 2, 2, 7 });
        FindGroup(handleCards, new int[] { 2, 2, 10 });
        FindGroup(handleCards, new int[] { 7, 7, 10 });

        CardsBubbleSort(handleCards, true);
        FindGroup(handleCards, new int[] { 103, 103, 101 });
        FindGroup(handleCards, new int[] { 102, 102, 101 });
        FindGroup(handleCards, new int[] { 107, 107, 102 });
        FindGroup(handleCards, new int[] { 110, 110, 107 });

        CardsBubbleSort(handleCards, false);
        FindGroup(handleCards, new int[] { 101, 101, 103 });
        FindGroup(handleCards, new int[] { 102, 102, 107 });
        FindGroup(handleCards, new int[] { 102, 102, 110 });
        FindGroup(handleCards, new int[] { 107, 107, 110 });

        // From here on, pairs come first, then runs of three, then two-card sets, and single cards
        // last. By then each leftover card is claimed as a group of one.
        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i, i });
        }
        // Loops from 1 to 110, but only IDs that appear in the hand can ever match.
        for (int i = 1; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i, i });
        }

        // Runs of three consecutive IDs, from 102–104 up to 108–110. They rely on the ascending
        // order still in place.
        for (int i = 102; i < 109; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1, i + 2 });
        }
        for (int i = 2; i < 9; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1, i + 2 });
        }

        FindGroup(handleCards, new int[] { 101, 103 });
        FindGroup(handleCards, new int[] { 102, 107 });
        FindGroup(handleCards, new int[] { 107, 110 });
        FindGroup(handleCards, new int[] { 102, 110 });
        for (int i = 101; i < 110; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1 });
        }

        FindGroup(handleCards, new int[] { 1, 3 });
        FindGroup(handleCards, new int[] { 2, 7 });
        FindGroup(handleCards, new int[] { 7, 10 });
        FindGroup(handleCards, new int[] { 2, 10 });

        for (int i = 1; i < 10; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1 });
        }
        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 100 });
        }

        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1 });
        }
        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i, i + 1 });
        }

        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i });
        }
        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i });
        }

        //把组里的排序
        handleCardsDict.Clear();
        // After all matching, cards are regrouped by the groupId they were given. Unclaimed cards
        // fall into one bucket under their default ID.
        for (int i = 0; i < handleCards.Count; i++)
        {
            if (handleCardsDict.ContainsKey(handleCards[i].groupId))
            {
                handleCardsDict[handleCards[i].groupId].Add(handleCards[i]);
            }
            else
            {
                List<CardData> cards = new List<CardData>();
                cards.Add(handleCards[i]);
                handleCardsDict.Add(handleCards[i].groupId, cards);
            }
        }
        //组里排一下序
        foreach (KeyValuePair<int, List<CardData>> kvp in handleCardsDict)
        {
            CardsBubbleSort(kvp.Value, false);

            // After the ascending sort, a group of three with one lower card and two equal higher
            // ones, like 1, 3, 3, is rotated to 3, 3, 1 so the pair leads.
            if (kvp.Value.Count == 3 && kvp.Value[0].cardId != kvp.Value[1].cardId && kvp.Value[1].cardId == kvp.Value[2].cardId)
            {
                CardData card0 = kvp.Value[0];
                CardData card1 = kvp.Value[1];
                CardData card2 = kvp.Value[2];
                kvp.Value[0] = card1;
                kvp.Value[1] = card2;
                kvp.Value[2] = card0;
            }
        }
        //返回
        List<int[]> result = new List<int[]>();
        // One array per ID from 1 to groupId, in the order sorted within the group above. Cards
        // still at group 0 are left out.
        for (int i = 1; i <= groupId; i++)
        {
            List<int> group = new List<int>();
            // Reads groups in ID order from 1 up, so arrays come out in the order the groups were
            // claimed.
            for (int j = 0; j < handleCardsDict[i].Count; j++)
            {
                group.Add(handleCardsDict[i][j].cardId);
            }
            result.Add(group.ToArray());
        }
        return result;
    }

    //找组
    private void FindGroup(List<CardData> handleCards, int[] group)
    {
        // Scans the list once and fills the pattern slot by slot. A card is only taken if it
        // matches the next empty slot, and used cards are skipped. With pattern 2, 7, 10 on an
        // ascending list, a 7 seen before any 2 is passed over.
        List<CardData> findCardGroup = new List<CardData>();

        for (int i = 0; i < handleCards.Count; i++)
        {
            if (handleCards[i].isMarkUse)
            {
                continue;
            }

            if ((findCardGroup.Count == 0) && (handleCards[i].cardId == group[0]))
            {
                findCardGroup.Add(handleCards[i]);
            }
            else if (group.Length > 1 && ((findCardGroup.Count == 1) && (handleCards[i].cardId == group[1])))
            {
                findCardGroup.Add(handleCards[i]);
            }
            else if (group.Length > 2 && ((findCardGroup.Count == 2) && (handleCards[i].cardId == group[2])))
            {
                findCardGroup.Add(handleCards[i]);
            }
        }

        // The group is claimed only when every slot is filled. A partial match leaves all cards
        // untouched.
        if (findCardGroup.Count == group.Length)
        {
            groupId++;
            // IDs are capped at 10, so an eleventh and any later group taken here share ID 10 and
            // land in one bucket when the groups are rebuilt.
            if (groupId > 10)
            {
                groupId = 10;
            }
            for (int i = 0; i < findCardGroup.Count; i++)
            {
                findCardGroup[i].groupId = groupId;
                findCardGroup[i].isMarkUse = true;
            }
        }
    }

    /// <summary>
    /// Bubble sort by cardId, descending when isReverse is true. Strict comparisons keep equal IDs
    /// in their relative order.
    /// </summary>
    public void CardsBubbleSort(List<CardData> arry, bool isReverse = false)
    {
        //外循环只要循环length-1次
        for (int i = 0; i < arry.Count; i++)
        {
            //内循环只要递减比较,因为已排好序的元素不用再比较了
            for (int j = 0; j < arry.Count - 1 - i; j++)
            {
                if (!isReverse)
                {
                    if (arry[j].cardId > arry[j + 1].cardId)
                    {
                        CardData t = arry[j + 1];
                        arry[j + 1] = arry[j];
                        arry[j] = t;
                    }
                }
                else
                {
                    if (arry[j].cardId < arry[j + 1].cardId)
                    {
                        CardData t = arry[j + 1];
                        arry[j + 1] = arry[j];
                        arry[j] = t;
                    }
                }
            }
        }
    }
}
