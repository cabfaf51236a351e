/*
 * Holds one match's table state in a singleton: the dealt deck list, the round number, the card to
 * follow, whose turn it is, and the face-up card views played or flipped onto the table. Start
 * subscribes handlers to server command events (leave, ready, deal, play, flip, settle, turn,
 * reconnect) and to one local flip event. The handlers update that state, create or destroy card
 * views and set up their tweens. Most visual steps end by dispatching ACTION_OVER, after a fixed
 * delay or a tween callback, so listeners waiting on that event move on only once the animation is
 * done. OnDealCardAction is the public entry that settles the table card after a claim or a pass.
 */
using Core.Src.Manager;
using System.Collections.Generic;
using TinyFrameWork;
using UnityEngine;

/// <summary>
/// One shared instance, reached through Singleton&lt;GameManager&gt;, so every handler below reads
/// and writes the same table state.
/// </summary>
public class GameManager : Singleton<GameManager>
{
    /// <summary>
    /// The hand card the local player chose to play; ActionChuPai hides it and starts the new table
    /// card from its position, so it must be set before a local play arrives.
    /// </summary>
    [HideInInspector]
    public HandCardView curChuCard;
    /// <summary>
    /// Set by both ActionFanPai and ActionChuPai to the latest table card id; stays 0 until the
    /// first play or flip.
    /// </summary>
    [HideInInspector]
    public int CurFollowCardId = 0;
    /// <summary>
    /// The flipped and played table cards; cleanActionCard destroys and nulls both, and
    /// OnDealCardAction prefers the flipped one when both exist.
    /// </summary>
    private GetCardView fanCardObj;
    private GetCardView chuCardObj;

	/// <summary>
	/// Taken from the server's Roomnum on ready and on reconnect, and put back to 1 after the final
	/// settlement.
	/// </summary>
	[HideInInspector]
	public int curRoundCount = 1;

    //当前出牌玩家Id
    public long curChuPaiPlayerId = 0;
    

    //当前牌集合
    public List<int> curMatchDeckList = new List<int>();

    /// <summary>
    /// Each listener is keyed by the sender singleton (RoomManager or ActionManager) plus the
    /// command code as a string, so events with the same code from another sender do not reach
    /// these handlers.
    /// </summary>
    void Start()
    {
        // 返回房间
        EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, LeaveRoom205Command.code.ToString(), OnLeaveRoomResponse);
        // 开始游戏监听
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ReadyGame301Command.code.ToString(), OnReadyGameResponse);
		// 发牌监听
		EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, FaPai302Command.code.ToString(), OnFaPaiResponse);
        // 出牌相关监听
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ChuPai304Command.code.ToString(), OnChuPaiAction);
		// 翻牌相关监听
		EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, FanPai305Command.code.ToString(), OnFanPaiComp);
		// 结算
		EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, BalanceOne307Command.code.ToString(), OnBalanceOneAction);
        // 结算
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, BalanceAll308Command.code.ToString(), OnBalanceAllAction);
        // 通知由谁出牌
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, WhoChuPai309Command.code.ToString(), OnWhoChuPaiAction);
        //重连
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ReOnline313Command.code.ToString(), OnReOnlineResponse);
        // A locally raised event rather than a server code; it decides which client sends the flip
        // request.
        EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_WHO_FAN_PAI.ToString(), OnLocalWhoFanPaiComp);
    }

    /// <summary>
    /// Takes a "GetCard" object from the pool under parent at its local origin and binds player and
    /// card to it; ActionFanPai builds its card the same way inline.
    /// </summary>
    public GetCardView CreateGetCardView(long playerId, int cardId, Transform parent)
    {
        Transform cardObj = GameUtil.InstantiateFromPool("GetCard", parent.gameObject, Vector3.zero);
        GetCardView cardView = cardObj.GetComponent<GetCardView>();
        cardView.SetCardView(playerId, cardId);
        return cardView;
    }
    
	#region 获取牌库信息

    //退出房间响应
    private void OnLeaveRoomResponse(object[] objs)
    {
        //清除行为卡牌
        cleanActionCard();
        // Leaving also empties the deck list, so nothing from this room carries into the next one.
        ResetMatchData();
    }

    private void OnReadyGameResponse(object[] objs)
    {
        // The response payload arrives as the first event argument.
        ReadyGameResponse readyGameResp = objs[0] as ReadyGameResponse;
		curRoundCount = readyGameResp.Roomnum;
        //清除行为卡牌
        cleanActionCard();
    }

    //重连
    private void OnReOnlineResponse(params object[] args)
    {
        //清除行为卡牌
        cleanActionCard();
        // The deck list is emptied before the round number is read from the reconnect payload's
        // room data.
        ResetMatchData();
        ReOnlineResponse reOnlineResp = args[0] as ReOnlineResponse;
        curRoundCount = reOnlineResp.Room.Roomnum;
    }

    //结算所有
    void OnBalanceAllAction(object[] objs)
    {
        //清除行为卡牌
        cleanActionCard();
        ResetMatchData();
        BalanceAllResponse balanceAllResp = objs[0] as BalanceAllResponse;
		// Round count goes back to 1 so the next match starts counting fresh.
		curRoundCount = 1;
		
        //结算弹窗
        ShowWindowData windowData = new ShowWindowData();
        WindowContextData_BalanceAll balanceAll = new WindowContextData_BalanceAll();
        balanceAll.resp = balanceAllResp;
        windowData.contextData = balanceAll;

        //关闭单局结算框
        UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_MatchResult, null);

        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_GameResult, windowData);
    }

    //发牌响应
    void OnFaPaiResponse(object[] objs)
    {
        // Clearing first keeps a second deal from appending to the previous hand's cards.
        ResetMatchData();
        FaPaiResponse faPaiResp = objs[0] as FaPaiResponse;
        AddMatchCards(faPaiResp.Pais, faPaiResp.Laspai);
    }

    /// <summary>
    /// Appends the dealt cards in order and then lastCard at the end; for example pais [3, 12, 7]
    /// with lastCard 20 gives [3, 12, 7, 20]. Duplicates are kept, and an empty pais leaves just
    /// lastCard.
    /// </summary>
    public void AddMatchCards(Google.Protobuf.Collections.RepeatedField<int> pais, int lastCard)
    {
        for (int i = 0; i < pais.Count; i++)
        {
            curMatchDeckList.Add(pais[i]);
        }
        curMatchDeckList.Add(lastCard);

        // Init runs only after the list is complete, so it sees every dealt card including the
        // last one.
        Singleton<ShuffleCardController>.Instance.Init();
    }

    //清除整局牌数据
    public void ResetMatchData()
    {
        curMatchDeckList.Clear();
    }

    //结算一次
    void OnBalanceOneAction(object[] args)
    {

    }

    /// <summary>
    /// Only the client whose id matches FanPlayer sends the FanPai305 request, but every client
    /// signals ACTION_OVER right away; the flipped card itself shows up later through OnFanPaiComp.
    /// </summary>
    void OnLocalWhoFanPaiComp(object[] args)
    {
        WhoFanPaiResponse resp = args[0] as WhoFanPaiResponse;

        //如果翻牌者是自己
        if (RoomManager.Instance.MyPlayerId == resp.FanPlayer)
        {
            ICommand fanPaiCommand = CommandManager.Instance.GetCommand(FanPai305Command.code);
            fanPaiCommand.Request((fanPaiCommand as FanPai305Command).BuildRequestMessage(RoomManager.Instance.MyPlayerId));
        }

        //派发翻牌完毕
        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager Request FanPaiAction Over");
    }

    //翻牌相关行为
    void OnFanPaiComp(params object[] args)
    {
        Singleton<SoundManager>.Instance.PlayAudioEffect("takecard");
        FanPaiResponse resp = args[0] as FanPaiResponse;
        ActionFanPai(resp.Playerid,resp.Pai);
    }

    /// <summary>
    /// Shows a flipped card on the table, makes it the card to follow, and plays its sound using
    /// the owner's gender.
    /// </summary>
    public void ActionFanPai(long Playerid, int Pai)
    {
        //跟牌
        CurFollowCardId = Pai;
        PlayerInfo info = RoomManager.Instance.GetPlayerInfoByID(Playerid);

        Singleton<SoundManager>.Instance.PlayAudioCard(Pai,info.Gender);
        //也相当于创建了一次出牌
        Transform cardObj = GameUtil.InstantiateFromPool("GetCard", Singleton<ShuffleCardController>.Instance.objDeck, Vector3.zero);
        TweenPosition transTween = cardObj.gameObject.GetComponent<TweenPosition>();
        GetCardView cardView = cardObj.GetComponent<GetCardView>();
        fanCardObj = cardView;
        cardView.SetCardView(Playerid, Pai);
        
        // Ids above 100 use the big sprite set with 100 removed: Pai 105 gives "b_fp_card5", while
        // Pai 7 gives "s_fp_card7".
        int showPai = Pai > 100 ? Pai - 100 : Pai;
        cardView.cardSP.spriteName = Pai > 100 ? "b_fp_card" + showPai : "s_fp_card" + showPai;

        // Local seat: upright, sliding from (30, 0) to (30, -156). The side seats are turned 90
        // degrees and only get a target, so their start stays whatever the pooled object already
        // holds; a player in none of the three seats gets no rotation or target.
        if(RoomManager.Instance.IsMyPlayer(Playerid))
        {
            fanCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
            transTween.from = new Vector3(30, 0f, 0f);
            transTween.to = new Vector3(30, -156f, 0f);
        }
        else if (RoomManager.Instance.IsNextPlayer(Playerid))
        {
            fanCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            transTween.to = new Vector3(229f, -10f, 0f);
        }
        else if (RoomManager.Instance.IsPrePlayer(Playerid))
        {
            fanCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            transTween.to = new Vector3(-181f, -10f, 0f);
        }
        // ACTION_OVER follows 0.5s later for every seat; the timer lives on the Engine object, not
        // on the card.
        DelayController.Delay(Engine.Instance.gameObject, (obj) =>
        {
            //派发出牌完毕
            EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnFanPaiComp");

        }, 0.5f);
        // The card is switched on only after its rotation and tween targets are set.
        fanCardObj.gameObject.SetActive(true);

    }
    #endregion
		
	#region 出牌行为

    /// <summary>
    /// Destroys whichever of the three card objects exist, then nulls all three so the null checks
    /// in OnDealCardAction see an empty table.
    /// </summary>
    void cleanActionCard()
    {
        if (fanCardObj != null)
        {
            GameObject.Destroy(fanCardObj.gameObject);
        }
        if (chuCardObj != null)
        {
			GameObject.Destroy(chuCardObj.gameObject);
        }
        if (curChuCard != null)
        {
            GameObject.Destroy(curChuCard.gameObject);
        }
		
		fanCardObj = null;
        chuCardObj = null;
        curChuCard = null;
    }

    public void OnDealCardAction(int dealType, UITable targetGrid)
    {
        // When both a flipped and a played card are present, the flipped one is the card acted on.
        GetCardView actioncard = fanCardObj != null ? fanCardObj : chuCardObj;

        // Claim actions (CHI, PENG, WEI, TI, PAO) remove the table cards at once, with no
        // animation and no ACTION_OVER sent from here.
        if (dealType == ActionData.CHI || dealType == ActionData.PENG || dealType == ActionData.WEI || dealType == ActionData.TI || dealType == ActionData.PAO)
        {
            if(GameUtil.IsShowLog)
                GameUtil.LogError("  OnDealCardAction : "+dealType);
            if (chuCardObj != null && GameUtil.IsShowLog)
            {
                GameUtil.LogError("  OnDealCardAction dealType : " + dealType + " chuCardObj  " + chuCardObj.CardID);
            }
            if (fanCardObj != null && GameUtil.IsShowLog)
            {
                GameUtil.LogError("  OnDealCardAction dealType : " + dealType + "  fanCardObj " + fanCardObj.CardID);
            }
            cleanActionCard();
            return;
        }
        // With no card on the table, only GUO still dispatches ACTION_OVER, so any action
        // waiting on it is not left hanging.
        if (actioncard == null)
        {
            // Any other action with no table card does nothing.
            if (dealType == ActionData.GUO)
            {
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
            }
            return;
        }
        else if (dealType == ActionData.GUO)
        {
            // On a pass the card waits 0.5s, then shrinks and fades over 0.3s while sliding over
            // 0.4s into its owner's discard grid. When the slide finishes, a TrashCard is added
            // there, the table card is destroyed, and ACTION_OVER follows 0.4s later, about 1.3s
            // after the pass.
            PlayerInfo info = RoomManager.Instance.GetPlayerInfoByID(actioncard.PlayerID);
            //出牌弹出
            TweenScale scaleTween = actioncard.gameObject.AddComponent<TweenScale>();
            scaleTween.to = new Vector3(0.2f, 0.5f, 0);
            scaleTween.duration = 0.3f;
            scaleTween.delay = 0.5f;
            scaleTween.PlayForward();

            TweenAlpha alphaTween = actioncard.gameObject.AddComponent<TweenAlpha>();
            alphaTween.from = 1f;
            alphaTween.to = 0f;
            alphaTween.duration = 0.3f;
            alphaTween.delay = 0.5f;
            alphaTween.PlayForward();

            TweenPosition transTween = actioncard.gameObject.AddComponent<TweenPosition>();
            transTween.from = actioncard.gameObject.transform.localPosition;
            transTween.duration = 0.4f;
            transTween.delay = 0.5f;
            //交给弃牌区
            if (info == RoomManager.Instance.MyPlayerInfo)
            {
              
                TrashCardView[] cards = Singleton<ShuffleCardController>.Instance.myTrashGrid.gameObject.GetComponentsInChildren<TrashCardView>();
                transTween.to = actioncard.transform.parent.InverseTransformPoint(Singleton<ShuffleCardController>.Instance.myTrashGrid.gameObject.transform.position);
                // The target steps left 38 per card already in the grid, plus a fixed 20 left and
                // 20 up; with 3 cards the offset is 134 left and 20 up from the grid origin.
                transTween.to += cards.Length * Vector3.left * 38 + Vector3.up * 20 + Vector3.left * 20;
                transTween.PlayForward();
                // 设置回调
                transTween.SetOnFinished(() =>
                {
                    Transform card = GameUtil.InstantiateFromPool("TrashCard", Singleton<ShuffleCardController>.Instance.myTrashGrid.gameObject, Vector3.zero);
                    card.GetComponent<TrashCardView>().SetCardView(actioncard.PlayerID, actioncard.CardID);
                    // repositionNow makes the grid lay out again so the new discard takes its
                    // slot.
                    Singleton<ShuffleCardController>.Instance.myTrashGrid.repositionNow = true;
                    GameObject.Destroy(actioncard.gameObject);
                    actioncard = null;

                    DelayController.Delay(Engine.Instance.gameObject, (obj) =>
                    {
                        //派发出牌完毕
                        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
                    }, 0.4f);
                });
            }
            //交给弃牌区
            else if (info == RoomManager.Instance.MyNextPlayerInfo)
            {
               
                TrashCardView[] cards = Singleton<ShuffleCardController>.Instance.nextTrashGrid.gameObject.GetComponentsInChildren<TrashCardView>();
                // Same flow as the local seat, but aimed at the next player's discard grid, which
                // also grows to the left.
                transTween.to = actioncard.transform.parent.InverseTransformPoint(Singleton<ShuffleCardController>.Instance.nextTrashGrid.gameObject.transform.position);
                transTween.to += cards.Length * Vector3.left * 38 + Vector3.up * 20 + Vector3.left * 20;
                transTween.PlayForward();
                // 设置回调
                transTween.SetOnFinished(() =>
                {
                    Transform card = GameUtil.InstantiateFromPool("TrashCard", Singleton<ShuffleCardController>.Instance.nextTrashGrid.gameObject, Vector3.zero);
                    card.GetComponent<TrashCardView>().SetCardView(info.Playerid, actioncard.CardID);
                    Singleton<ShuffleCardController>.Instance.nextTrashGrid.repositionNow = true;
                    GameObject.Destroy(actioncard.gameObject);
                    actioncard = null;
                    DelayController.Delay(Engine.Instance.gameObject, (obj) =>
                    {
                        //派发出牌完毕
                        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
                    }, 0.4f);
                });
            }
            //交给弃牌区
            else if (info == RoomManager.Instance.MyPrePlayerInfo)
            {
               
                TrashCardView[] cards = Singleton<ShuffleCardController>.Instance.preTrashGrid.gameObject.GetComponentsInChildren<TrashCardView>();
                transTween.to = actioncard.transform.parent.InverseTransformPoint(Singleton<ShuffleCardController>.Instance.preTrashGrid.gameObject.transform.position);
                // This grid grows to the right, mirroring the other two: 3 existing cards put the
                // target 134 right and 20 up.
                transTween.to += cards.Length * Vector3.right * 38 + Vector3.up * 20 + Vector3.right * 20;
                transTween.PlayForward();
                // 设置回调
                transTween.SetOnFinished(() =>
                {
                    Transform card = GameUtil.InstantiateFromPool("TrashCard", Singleton<ShuffleCardController>.Instance.preTrashGrid.gameObject, Vector3.zero);
                    card.GetComponent<TrashCardView>().SetCardView(info.Playerid, actioncard.CardID);
                    Singleton<ShuffleCardController>.Instance.preTrashGrid.repositionNow = true;
                    GameObject.Destroy(actioncard.gameObject);
                    actioncard = null;
                    DelayController.Delay(Engine.Instance.gameObject, (obj) =>
                    {
                        //派发出牌完毕
                        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
                    }, 0.4f);
                });
            }
        }
    }

    //出牌响应
    void OnChuPaiAction(object[] args)
    {
        ChuPaiResponse chuPaiResponse = args[0] as ChuPaiResponse;
        ActionChuPai(chuPaiResponse.Playerid, chuPaiResponse.Pai);
    }

    /// <summary>
    /// Plays a card from one of three seats; it becomes the card to follow. The card scales from
    /// (0.2, 0.5) to full size over 0.2s, and ACTION_OVER is sent after 0.7s.
    /// </summary>
    public void ActionChuPai(long Playerid, int Pai)
    {
        //跟牌
        CurFollowCardId = Pai;
        //出牌
        PlayerInfo info = RoomManager.Instance.GetPlayerInfoByID(Playerid);

        Singleton<SoundManager>.Instance.PlayAudioCard(Pai, info.Gender);

        // The new table card is parented under the deck object, the same parent the flipped card
        // uses.
        GetCardView cardView = CreateGetCardView(Playerid, Pai, Singleton<ShuffleCardController>.Instance.objDeck.transform);
        chuCardObj = cardView;
        cardView.cardLight.SetActive(false);
        TweenPosition transTween = cardView.GetComponent<TweenPosition>();

        // For the local player curChuCard must already be set; the hand card is hidden and the
        // table card starts at its world position converted into the parent's local space, then
        // slides to (30, -156).
        if (Playerid == RoomManager.Instance.MyPlayerId)
        {
            HandCardView oldView = curChuCard;
            curChuCard.gameObject.SetActive(false);
            cardView.transform.localPosition = cardView.transform.parent.InverseTransformPoint(oldView.transform.position);

            transTween.from = cardView.transform.localPosition;
            transTween.to = new Vector3(30f, -156f, 0f);
			
			TweenScale transScale = cardView.gameObject.AddComponent<TweenScale>();
			transScale.from = new Vector3(0.2f, 0.5f, 0);
			transScale.to = Vector3.one;
            transScale.duration = 0.2f;
			transScale.PlayForward();

            DelayController.Delay(Engine.Instance.gameObject, (obj) =>
            {
                //派发出牌完毕
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
                // Only the local branch refreshes the hand display, after ACTION_OVER, since only
                // that player's hand lost a card.
                Singleton<ShuffleCardController>.Instance.RefreshCardGroupView();
            }, 0.7f);
        }
        else if (RoomManager.Instance.MyNextPlayerInfo.Playerid == Playerid)
        {
            // Next player's card lies on its side and slides in from the right, x 430, to (229,
            // -10).
            transTween.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            transTween.transform.localPosition = new Vector3(30f, 0f, 0f);
            transTween.from = new Vector3(430f, 0f, 0f);
            transTween.to = new Vector3(229f, -10f, 0f);
			
			TweenScale transScale = cardView.gameObject.AddComponent<TweenScale>();
			transScale.from = new Vector3(0.2f, 0.5f, 0);
			transScale.to = Vector3.one;
            transScale.duration = 0.2f;
			transScale.PlayForward();

            DelayController.Delay(Engine.Instance.gameObject, (obj) =>
            {
                //派发出牌完毕
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
            }, 0.7f);
        }
        else if (RoomManager.Instance.MyPrePlayerInfo.Playerid == Playerid)
        {
            // Previous player's card lies on its side and slides in from the left, x -381, to
            // (-181, -10).
            transTween.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            transTween.transform.localPosition = new Vector3(30f, 0f, 0f);
            transTween.from = new Vector3(-381f, 0f, 0f);
            transTween.to = new Vector3(-181f, -10f, 0f);
			
			TweenScale transScale = cardView.gameObject.AddComponent<TweenScale>();
			transScale.from = new Vector3(0.2f, 0.5f, 0);
			transScale.to = Vector3.one;
            transScale.duration = 0.2f;
			transScale.PlayForward();

            DelayController.Delay(Engine.Instance.gameObject, (obj) =>
            {
                //派发出牌完毕
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnChuPaiActionComp");
            }, 0.7f);
		}
    }
    #endregion

    private void PlayChuAnimation()
    {

    }

    //记录当前出牌玩家
    void OnWhoChuPaiAction(object[] args)
    {
        WhoChuPaiResponse resp = args[0] as WhoChuPaiResponse;
        // The stored id feeds IsMyPlayerCanChu; ACTION_OVER goes out at once because there is no
        // animation for a turn change.
        curChuPaiPlayerId = resp.ChuPlayer;
        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "GameManager OnWhoChuPaiAction");
    }

    //返回当前玩家是否能出牌
    public bool IsMyPlayerCanChu
    {
        get
        {
            // True only when the ids match; before the first turn notice the stored id is 0.
            return RoomManager.Instance.MyPlayerId == curChuPaiPlayerId;
        }
    }
}
