/*
 * Builds and deals the local player's hand. Init takes the match's card list and sorts the cards
 * into numbered sets by a fixed priority: four or three equal ids first, then given triples,
 * pairs, runs and single cards. It queues the cards round by round and holds the card at index 20
 * back as lastCardData. Update then spawns one queued card at a time and tweens it into column
 * creatIndex % 9; after the last tween, ArrangeCards moves every card into the column of its set.
 * The first read of cardGroups also finds pileView and gridDeckGroup, and Init triggers that read
 * through SortGroupByPosition.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using Google.Protobuf.Collections;
using TinyFrameWork;


public class ShuffleCardController : Singleton<ShuffleCardController>
{
    [HideInInspector]
    public UITable myTrashGrid;
    [HideInInspector]
    public UITable nextTrashGrid;
    [HideInInspector]
    public UITable preTrashGrid;
    [HideInInspector]
    public GameObject objDeck;
    [HideInInspector]
    public GameObject handRoot;
    [HideInInspector]
    public UITable myDeskGrid;
    [HideInInspector]
    public UITable nextDeskGrid;
    [HideInInspector]
    public UITable preDeskGrid;

    GameObject pileView;

    /// <summary>
    /// Filled the first time cardGroups is read; after ArrangeCards, the column at array position n
    /// holds the cards whose groupId is n + 1.
    /// </summary>
    private HandCardGroupView[] _cardGroups;

    /// <summary>
    /// Cards in deal order, filled by Init and drained one at a time by Update.
    /// </summary>
    Queue<CardData> myCards = new Queue<CardData>();
    List<int> cardsPile = new List<int>();

    /// <summary>
    /// The last set number given out. Init and FindGroup both raise it, and the deal loop walks
    /// sets 0 up to this value.
    /// </summary>
    int groupId;
    bool isAddLastCard = false;
    UIGrid gridDeckGroup;

    float deltTime = 0;
    /// <summary>
    /// Counts the dealt cards; its remainder by 9 picks the column a card flies to during the deal.
    /// </summary>
    int creatIndex = 0;

    /// <summary>
    /// The first read caches the column views in hierarchy order and looks up pileView by name and
    /// the Deck grid. Update and RefreshCardGroupView need those, so this must be read before they
    /// run.
    /// </summary>
    public HandCardGroupView[] cardGroups
    {
        get
        {
            if (_cardGroups == null)
            {
                _cardGroups = gameObject.GetComponentsInChildren<HandCardGroupView>();
                pileView = GameObject.Find("DragDropRoot");
                gridDeckGroup = GameUtility.FindDeepChild<UIGrid>(gameObject,"Deck");

            }
            return _cardGroups;
        }
    }

    List<int> ShuffleCards(List<int> cards)
    {
        System.Random random = new System.Random();
        List<int> shuffledCards = new List<int>();
        foreach (int card in cards)
            shuffledCards.Insert(random.Next(shuffledCards.Count), card);
        return shuffledCards;
    }

    /// <summary>
    /// Waits 0.5 s on this object, then calls ArrangeCards to move every hand card into its set's
    /// column.
    /// </summary>
    public void LastArrange(Transform lastCardTrans,UIGrid grid)
    {
        DelayController.Delay(gameObject, (obj) =>
            {
                
                ArrangeCards();
            }
            , 0.5f);
    }

	/// <summary>
	/// The card Init holds back because its index is 20; null until Init finds it, and null again
	/// after Clean.
	/// </summary>
	CardData lastCardData;
    /// <summary>
    /// Places the card held back during dealing directly into its own group's column without a
    /// tween.
    /// </summary>
    public Transform AddLastCard(int cardId,out UIGrid grid)
    {
		
        isAddLastCard = true;
		CardData cardData =  lastCardData;
		
	
        Transform cardTransform = GameUtil.InstantiateFromPool("HandCard", pileView, Vector3.zero);
        HandCardView sCardView = cardTransform.GetComponent<HandCardView>();
        sCardView.SetCardView(RoomManager.Instance.MyPlayerId, cardId);
        sCardView.cData = cardData;
		
		
        // Column x is (groupId - 6) * 86 + 18 and y rises by 80 for each card already there, so
        // groupId 3 with two cards gives (-240, -260).
        cardTransform.localPosition = new Vector3((cardData.groupId - 6) * 86+18, -420 + cardGroups[cardData.groupId - 1].cardsArr.Length * 80, 0);
        // The set comes from lastCardData, which Init sets; cardId only picks the face that is
        // shown.
        sCardView.gameObject.transform.parent = cardGroups[cardData.groupId - 1].cardGrid.gameObject.transform;
        grid = cardGroups[cardData.groupId - 1].cardGrid;
        return cardTransform;
    }

    void Start()
    {


    }

	/// <summary>
	/// Resets the deal state without touching the columns or the card views already created.
	/// </summary>
	public void Clean()
	{
			lastCardData = null;
			creatIndex = 0;
			myCards.Clear();
	}


    public void Init()
    {
		lastCardData = null;
        creatIndex = 0;
        myCards.Clear();
        cardsPile = GameManager.Instance.curMatchDeckList;

		SortGroupByPosition();

        List<CardData> handleCards = new List<CardData>();
        // First keyed by cardId to count the copies of each id, then cleared and reused keyed by
        // groupId.
        Dictionary<int, List<CardData>> handleDic = new Dictionary<int, List<CardData>>();
        for (int i = 0; i < cardsPile.Count; ++i)
        {
            CardData tmpData = new CardData();
            tmpData.index =i;
            tmpData.cardId = cardsPile[i];
            handleCards.Add(tmpData);

            if (handleDic.ContainsKey(cardsPile[i]))
            {
                handleDic[cardsPile[i]].Add(tmpData);
            }
            else
            {
                List<CardData> itemList = new List<CardData>();
                itemList.Add(tmpData);
                handleDic.Add(cardsPile[i], itemList);
            }
        }

        groupId = 0;
        // Every id with four copies gets a set before any id with three, so these sets take the
        // lowest numbers.
        foreach (var itemPair in handleDic)
        {
            if (itemPair.Value.Count == 4)
            {
                groupId++;
                for (int i = 0, len = itemPair.Value.Count; i < len; i++)
                {
                    itemPair.Value[i].isMarkUse = true;
                    itemPair.Value[i].groupId = groupId;
                }
            }
        }
        foreach (var itemPair in handleDic)
        {
            if (itemPair.Value.Count == 3)
            {
                groupId++;
                for (int i = 0, len = itemPair.Value.Count; i < len; i++)
                {
                    itemPair.Value[i].isMarkUse = true;
                    itemPair.Value[i].groupId = groupId;
                }
            }
        }

        // FindGroup matches ids only in the order they appear in the list, so each sort direction
        // is chosen to put the wanted ids in the pattern's order. For example, {i, i, i - 100}
        // needs descending order so that both copies of i come before i - 100.
        CardsBubbleSort(handleCards);

        // Each call claims at most one set, so a pattern is called twice to allow two copies of
        // it.
        FindGroup(handleCards, new int[] { 101, 102, 103 });
        FindGroup(handleCards, new int[] { 101, 102, 103 });
        FindGroup(handleCards, new int[] { 102, 107, 110 });
        FindGroup(handleCards, new int[] { 102, 107, 110 });
        FindGroup(handleCards, new int[] { 1, 2, 3 });
        FindGroup(handleCards, new int[] { 1, 2, 3 });
        FindGroup(handleCards, new int[] { 2, 7, 10 });
        FindGroup(handleCards, new int[] { 2, 7, 10 });

        CardsBubbleSort(handleCards, true);
        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i, i, i - 100 });
        }
        CardsBubbleSort(handleCards);
        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i, i, 100 + i });
        }
        CardsBubbleSort(handleCards, true);
        FindGroup(handleCards, new int[] { 3, 3, 1 });
        FindGroup(handleCards, new int[] { 2, 2, 1 });
        FindGroup(handleCards, new int[] { 7, 7, 2 });
        FindGroup(handleCards, new int[] { 10, 10, 7 });
        CardsBubbleSort(handleCards);
        FindGroup(handleCards, new int[] { 1, 1, 3 });
        FindGroup(handleCards, new int[] { 2, 2, 7 });
        FindGroup(handleCards, new int[] { 2, 2, 10 });
        FindGroup(handleCards, new int[] { 7, 7, 10 });

        CardsBubbleSort(handleCards, true);
        FindGroup(handleCards, new int[] { 103, 103, 101 });
        FindGroup(handleCards, new int[] { 102, 102, 101 });
        FindGroup(handleCards, new int[] { 107, 107, 102 });
        FindGroup(handleCards, new int[] { 110, 110, 107 });
        CardsBubbleSort(handleCards);
        FindGroup(handleCards, new int[] { 101, 101, 103 });
        FindGroup(handleCards, new int[] { 102, 102, 107 });
        FindGroup(handleCards, new int[] { 102, 102, 110 });
        FindGroup(handleCards, new int[] { 107, 107, 110 });

        // From the last ascending sort on, every remaining call relies on ascending order. The
        // calls look for pairs, then three-card runs, then two-card partial sets, then single
        // cards, and each call claims at most one match.
        for (int i = 101; i < 111; ++i)
        {
            FindGroup(handleCards, new int[] { i, i });
        }
        for (int i = 1; i < 111; ++i)
        {
            FindGroup(handleCards, new int[] { i, i });
        }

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
        for (int i = 101; i < 111; i++)
        {
            FindGroup(handleCards, new int[] { i });
        }
        for (int i = 1; i < 11; i++)
        {
            FindGroup(handleCards, new int[] { i });
        }



        // Regroups the cards by groupId; cards that no pattern claimed keep groupId 0 and form set
        // 0.
        handleDic.Clear();
        for (int i = 0, len = handleCards.Count; i < len; ++i)
        {
            if (handleDic.ContainsKey(handleCards[i].groupId))
            {
                handleDic[handleCards[i].groupId].Add(handleCards[i]);
            }
            else
            {
                List<CardData> itemList = new List<CardData>();
                itemList.Add(handleCards[i]);
                handleDic.Add(handleCards[i].groupId, itemList);
            }
        }

        foreach (var itemPair in handleDic)
        {
            CardsBubbleSort(itemPair.Value);
            // Puts a pair ahead of its odd card, so ascending [1, 101, 101] becomes [101, 101, 1].
            if (itemPair.Value.Count == 3 && itemPair.Value[0].cardId != itemPair.Value[1].cardId && itemPair.Value[1].cardId == itemPair.Value[2].cardId)
            {
                CardData tmp = itemPair.Value[0];
                CardData tmp1 = itemPair.Value[1];
                CardData tmp2 = itemPair.Value[2];
                itemPair.Value[0] = tmp1;
                itemPair.Value[1] = tmp2;
                itemPair.Value[2] = tmp;
            }
        }

       

        // Deals round by round: first card of every group, then the second, and so on until every
        // card is queued, so columns fill evenly.
        for (int j = 1, jLen = cardsPile.Count + 1; j < jLen; j++)
        {
            // jLen is one past the card count, so rounds go on past the largest set with nothing
            // left to add; sets are visited in ascending number.
            for (int i = 0, len = groupId + 1; i < len; ++i)
            {
                if (handleDic.ContainsKey(i) && handleDic[i].Count >= j)
                {
                    // Index is the card's position in the match list; the card at position 20 is
                    // not queued here but kept for AddLastCard.
                    if (handleDic[i][j - 1].index != 20)
                    {
                        myCards.Enqueue(handleDic[i][j - 1]);
                    }
                    else
                    {
                        lastCardData = handleDic[i][j - 1];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Walks the list once. It takes the first unmarked card equal to group[0], then a later one
    /// equal to group[1], then a later one equal to group[2]. Only a full match is marked, with the
    /// next groupId held at 10 at most; a partial match leaves all cards free. For example,
    /// ascending [1, 2, 2, 3] with {1, 2, 3} takes the 1, the first 2 and the 3.
    /// </summary>
    void FindGroup(List<CardData> handleCards, int[] group)
    {
        List<CardData> findCards = new List<CardData>();
        for (int i = 0, len = handleCards.Count; i < len; ++i)
        {
            if (!handleCards[i].isMarkUse)
            {
                if (findCards.Count == 0 && handleCards[i].cardId == group[0])
                {
                    findCards.Add(handleCards[i]);
                }
                else if (group.Length > 1 && findCards.Count == 1 && handleCards[i].cardId == group[1])
                {
                    findCards.Add(handleCards[i]);
                }
                else if (group.Length > 2 && findCards.Count == 2 && handleCards[i].cardId == group[2])
                {
                    findCards.Add(handleCards[i]);
                }
            }
        }

        if (findCards.Count == group.Length)
        {
            groupId++;
            if (groupId > 10)
            {
                groupId = 10;//最大10组
            }
            for (int i = 0, len = findCards.Count; i < len; ++i)
            {
                findCards[i].groupId = groupId;
                findCards[i].isMarkUse = true;
            }
        }
		
    }

	
	
    /// <summary>
    /// Deals at most one card per frame, and only after more than 0.1 s has built up since the last
    /// one, so n queued cards take a little over n * 0.1 s.
    /// </summary>
    void Update()
    {
        if (myCards.Count > 0)
        {
            deltTime += Time.deltaTime;
            if (deltTime > 0.1f)
            {
                deltTime = 0;
                CardData temp = myCards.Dequeue();
                int cardId = temp.cardId;
				
                Transform cardTransform = GameUtil.InstantiateFromPool("HandCard", pileView, Vector3.zero);
                HandCardView sCardView = cardTransform.GetComponent<HandCardView>();
                sCardView.SetCardView(RoomManager.Instance.MyPlayerId, cardId);
                sCardView.cData = temp;
                TweenPosition tw = cardTransform.gameObject.AddComponent<TweenPosition>();
                tw.duration = 0.25f;
                sCardView.tempGroupId = creatIndex % 9;
                // Target x is (column - 5) * 86 + 50 and y is -400 plus 80 for each card already
                // parented there. For example, creatIndex 11 goes to column 2 at x -208, and to y
                // -320 if that column holds one card.
                tw.to = new Vector3((sCardView.tempGroupId - 5) * 86+50, -400 + cardGroups[sCardView.tempGroupId].cardsArr.Length * 80, 0);
                Singleton<SoundManager>.Instance.PlayAudioEffect("takecard");
                // Only the final card's tween, found by the queue being empty, runs
                // OnLastTweenFinished.
                if (myCards.Count == 0)
                {
                    tw.SetOnFinished(new EventDelegate.Callback(OnLastTweenFinished));
                }
                else
                {
                    tw.SetOnFinished(new EventDelegate.Callback(OnTweenFinished));
                }

                tw.enabled = true;
                // Reports how many cards are still left to deal after this one.
                Core.Src.Manager.EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.LOCAL_ACTION_FA_PAI.ToString(),myCards.Count);
                creatIndex++;
            }
        }
       
    }

    /// <summary>
    /// Returns the first view that carries cardId, or null when there is none.
    /// </summary>
    public HandCardView GetCardViewByID(int cardId)
    {
        List<HandCardView> tempList = GetAllCardsViewByID(cardId);
        for (int i = 0, len = tempList.Count; i < len; ++i)
        {
            if (tempList[i].CardID == cardId)
            {
                return tempList[i];
            }
        }
        return null;

    }

    public List<HandCardView> GetAllCardsViewByID(int cardId)
    {
        List<HandCardView> cards = new List<HandCardView>();
        // Searches everything under the first UIRoot, so it also finds cards outside handRoot;
        // GetComponentsInChildren without arguments skips inactive objects.
        HandCardView[] tblHands = UIRoot.list[0].GetComponentsInChildren<HandCardView>();

        for (int k = 0, len = tblHands.Length; k < len; k += 1)
        {
            HandCardView handCard = tblHands[k].GetComponent<HandCardView>();

            if (handCard.CardID == cardId)
            {
                cards.Add(handCard);
            }
        }
        if (GameUtil.IsShowLog) GameUtil.LogError("  GetAllCardsViewByID cardID: " + cardId + "   count: " + cards.Count);
        return cards;

    }

    /// <summary>
    /// Moves each card that has data into the grid of column groupId - 1. Cards without cData, or
    /// with groupId 0, stay where they are and are only logged.
    /// </summary>
    public void ArrangeCards()
    {

        HandCardView[] sCardViews = handRoot.GetComponentsInChildren<HandCardView>();
        for (int i = 0, len = sCardViews.Length; i < len; ++i)
        {
            HandCardView cardView = sCardViews[i];
            if (cardView.cData != null)//是自己出手的牌没有数据，跳过
            {
                if (cardView.cData.groupId - 1 >= 0)
                {
                    if (cardGroups[cardView.cData.groupId - 1] != null)
                    {
                        if (cardGroups[cardView.cData.groupId - 1].cardGrid != null)
                        {
                            cardView.gameObject.transform.parent = cardGroups[cardView.cData.groupId - 1].cardGrid.gameObject.transform;
                            cardGroups[cardView.cData.groupId - 1].cardGrid.repositionNow = true;
                        }
                        else
                        {
                            if (GameUtil.IsShowLog) GameUtil.LogError("------cardGroups[cardView.cData.groupId - 1].cardGrid==null--------");
                        }
                    }
                    else
                    {
                        if (GameUtil.IsShowLog) GameUtil.LogError("------cardGroups[cardView.cData.groupId - 1]==null--------");
                    }
                }
                else
                {
                    if (GameUtil.IsShowLog) GameUtil.LogError("------cardView.cData.groupId - 1<0--------");
                }
            }
            else
            {
                if (GameUtil.IsShowLog) GameUtil.LogError("------cardView.cData==null--------");
            }
        }

        RefreshCardGroupView();
    }

    /// <summary>
    /// True only while the card sits directly in the grid of its set's column; it needs cData to be
    /// set and a groupId of at least 1.
    /// </summary>
    public bool IsCardInHand(HandCardView cardView)
    {
        return cardView.transform.parent == cardGroups[cardView.cData.groupId - 1].cardGrid.gameObject.transform;
    }

    /// <summary>
    /// When Isblank is 1, ACTION_OVER is sent after 0.5 s without any rearranging, so the cards
    /// stay in their dealt columns. Otherwise the cards are moved to their sets' columns first.
    /// </summary>
    void OnLastTweenFinished()
    {
        OnTweenFinished();

        if (RoomManager.Instance.MyPlayerInfo.Isblank == 1)
        {
            DelayController.Delay(gameObject, (obj) =>
                {
                    Core.Src.Manager.EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER, "ShuffleCardController OnLastTweenFinished");
                }
            , 0.5f);
        }
        else
        {
            ArrangeCards();
            Core.Src.Manager.EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER, "ShuffleCardController OnLastTweenFinished");
        }
    }

    /// <summary>
    /// Relies on UITweener.current, so it must run as a tween's finish callback. It parents the
    /// card to the column picked in Update and removes the finished tween.
    /// </summary>
    void OnTweenFinished()
    {
        UITweener tw = UITweener.current;
        HandCardView sCardView = tw.GetComponent<HandCardView>();

        sCardView.gameObject.transform.parent = cardGroups[sCardView.tempGroupId].cardGrid.gameObject.transform;
        cardGroups[sCardView.tempGroupId].cardGrid.repositionNow = true;
        Destroy(tw);

    }

    public void RefreshCardGroupView()
    {
        for (int i = 0, len = cardGroups.Length; i < len; i++)
        {
            cardGroups[i].cardGrid.repositionNow = true;
            if (cardGroups[i].cardGrid.gameObject.GetComponentsInChildren<HandCardView>().Length == 0)
            {
				// Columns left with no cards are moved, through their parent, out to x 1000.
				cardGroups[i].cardGrid.gameObject.transform.parent.transform.localPosition = new Vector3(1000,0,0);
            }
        }
        gridDeckGroup.repositionNow = true;
    }

    /// <summary>
    /// Spaces the columns 50 apart by their index, so index 3 goes to x 150, then asks the Deck
    /// grid to lay them out.
    /// </summary>
    public void SortGroupByPosition()
    {

		if (cardGroups == null)
		{
			return;
		}
        for (int i = 0, len = cardGroups.Length; i < len; i++)
        {
            cardGroups[i].transform.localPosition = new Vector3(cardGroups[i].index * 50, 0, 0);
        }
        gridDeckGroup.repositionNow = true;
    }

    /// <summary>
    /// Orders the columns by index, lowest first, in place; equal indexes keep their order.
    /// </summary>
    public void BubbleSort(HandCardGroupView[] arry)
    {
        for (int i = 0, iLen = arry.Length; i < iLen; i++)
        {
            for (int j = 0, jLen = arry.Length - 1 - i; j < jLen; j++)
            {
                if (arry[j].index > arry[j + 1].index)
                {
                    HandCardGroupView tmp = arry[j + 1];
                    arry[j + 1] = arry[j];
                    arry[j] = tmp;
                }
            }
        }
    }

    /// <summary>
    /// Bubble sort by cardId, ascending by default and descending when isReverse is true; equal ids
    /// keep their order.
    /// </summary>
    public void CardsBubbleSort(List<CardData> arry,bool isReverse=false)
    {
        for (int i = 0, iLen = arry.Count; i < iLen; i++)
        {
            for (int j = 0, jLen = arry.Count - 1 - i; j < jLen; j++)
            {
                if (!isReverse)
                {
                    if (arry[j].cardId > arry[j + 1].cardId)
                    {
                        CardData tmp = arry[j + 1];
                        arry[j + 1] = arry[j];
                        arry[j] = tmp;
                    }
                }
                else
                {
                    if (arry[j].cardId < arry[j + 1].cardId)
                    {
                        CardData tmp = arry[j + 1];
                        arry[j + 1] = arry[j];
                        arry[j] = tmp;
                    }
                }
            }
        }
    }
}

class CardGroupData
{


    public int index;

    public List<CardData> positionList = new List<CardData>();

}
public class CardData
{
    public int index;//物理顺序
    public int cardId;
    /// <summary>
    /// Stays 0 until a pattern in Init claims the card; values from 1 up map to column groupId - 1.
    /// </summary>
    public int groupId;
    /// <summary>
    /// Set once the card belongs to a set, so later FindGroup calls pass over it.
    /// </summary>
    public bool isMarkUse;
}
