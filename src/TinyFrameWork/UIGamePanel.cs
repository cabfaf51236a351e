/*
 * Runs the in-room card game screen. It waits until the PSD prefab has built its children; then
 * OnPSDUICreated looks up every widget, hands the desk, trash and hand roots to the shared
 * ShuffleCardController, and subscribes to server and local events. Each server response reaches a
 * handler through EventManager and updates the seat views, the deck counter, the turn arrow or the
 * desk card groups. Several handlers finish by dispatching ACTION_OVER on ActionManager: at once,
 * after a delay, or from a tween's finish callback. An offered action flows from
 * OnTipChiPengHuAction through showActionView and playerAction to a DealPai306 request, with
 * canAction and actionResp shared along the way. Reconnects and round results rebuild the table
 * from response data after ResetView or resetDesk have cleared it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Core.Src.Manager;
using Google.Protobuf.Collections;
using TinyFrameWork;

namespace TinyFrameWork
{
    public class UIGamePanel : UIBaseWindow
    {
        /// <summary>
        /// Builds the panel's child widgets. Every lookup in OnPSDUICreated runs only after its
        /// OnPrefabCreated callback fires, and ShowWindow skips its per-show setup until isCreated
        /// is true.
        /// </summary>
        PrefabCreator psdUI;

        UILabel txtRoomID;
        UILabel txtOverType;
        UILabel txtRound;
        UILabel txtType;

        GameObject objCardDeck;
        /// <summary>
        /// Refers to the same "timeGroup" object that ShuffleCardController.objDeck holds.
        /// OnLastFaPaiComp spawns the flying GetCard under it, so that animation starts from the
        /// deck area.
        /// </summary>
        GameObject objDeck;
        GameObject objFace;
        GameObject objActionGroup;
        UIButton btnHu;
        UIButton btnPeng;
        UIButton btnChi;
        UIButton btnGuo;
        UIButton btnChatFace;
        UIButton btnChatVoice;
        UIButton btnSetting;
        UIButton btnInvit;
        UIButton btnExit;

        UIButton btnTalk1;
        UIButton btnTalk2;
        UIButton btnTalk3;
        UIButton btnTalk4;
        UIButton btnTalk5;
        UIButton btnTalk6;

        UIButton btnbiaoqing_1;
        UIButton btnbiaoqing_2;
        UIButton btnbiaoqing_3;
        UIButton btnbiaoqing_4;
        UIButton btnbiaoqing_5;
        UIButton btnbiaoqing_6;
        UIButton btnbiaoqing_7;
        UIButton btnbiaoqing_8;
        UIButton btnbiaoqing_9;

        UIButton btnPlayer0Info;
        UIButton btnPlayer1Info;
        UIButton btnPlayer2Info;

        UIButton btnShowResult;

        GameObject objPlayer1Offline;
        GameObject objPlayer2Offline;

        GameObject dragTipGroup;
        /// <summary>
        /// The stack sprite's height follows the cards left. It is 52 after ReadyGame, 32 + n while
        /// dealing (OnShuffleCardAction), and 22 + left / 2 after each flip or reconnect.
        /// </summary>
        UISprite spDeckCard;
        UISprite spArrow;
        UISprite spDeckBG;


        // Card View
        UILabel txtDeckCount;
        UILabel txtTime;

        GameObject objPlayer0TalkBubble;
        GameObject objPlayer1TalkBubble;
        GameObject objPlayer2TalkBubble;

        GameObject objPlayer0Ready;
        GameObject objPlayer1Ready;
        GameObject objPlayer2Ready;

        GameObject objMyEffectPosition;
        GameObject objNextEffectPosition;
        GameObject objPreEffectPosition;

        GameObject gamebg1;
        GameObject objQuickGameTip;

        /// <summary>
        /// The voice recording overlay. It is visible only while the voice button is held down.
        /// </summary>
        VoiceChatGroupView objChatGroup;

        /// <summary>
        /// Shared with ShuffleCardController.myDeskGrid. Each meld of the local player is pooled
        /// into it as its own DeskGroupTable.
        /// </summary>
        UITable myDeskGrid;
        UITable nextDeskGrid;
        UITable preDeskGrid;

        /// <summary>
        /// Parent for the pooled ChiSelectPanel that ShowChiSelect creates when a CHI has several
        /// options.
        /// </summary>
        UITable chiSelectTable;

        /// <summary>
        /// nextResultGrid, preResultGrid and deckResultGrid are filled only by showPlayerResultCard
        /// at the end of a round, and emptied again by resetDesk.
        /// </summary>
        UIGrid nextResultGrid;
        UIGrid preResultGrid;
        UITable deckResultGrid;

        /// <summary>
        /// Holds the position tween of the most recent last-card animation; each call to
        /// OnLastFaPaiComp replaces it.
        /// </summary>
        TweenPosition gotCardTweenPos;
        UIButton btnCancelSelectChi;


        /// <summary>
        /// Maps seat index to seat view: 0 is the local player, 1 the next and 2 the previous,
        /// matching the offline, bubble and info buttons. It is filled once in OnPSDUICreated, and
        /// handlers index keys 0 to 2 directly, so all three keys must exist before those handlers
        /// run.
        /// </summary>
        Dictionary<int, PlayerInfoView> playerViewDict = new Dictionary<int, PlayerInfoView>();

        public UIGamePanel()
        {
        }

        protected override void SetWindowId()
        {
            this.ID = WindowID.WindowID_PPocket_Game;
        }

        /// <summary>
        /// Only the base setup and the PSD hook happen here. All widget lookups are deferred to
        /// OnPSDUICreated, which the PrefabCreator found under "PSD" calls after it has created its
        /// prefab.
        /// </summary>
        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        /// <summary>
        /// Runs the one-time setup once the PSD prefab exists, in a fixed order. Listeners come
        /// first, then widget lookups and default hidden states, then the three seat views.
        /// ShowWindow comes last; it returned early before this point, and now its per-show setup
        /// (background, deck, round labels, enabling actions) can run on real widgets.
        /// </summary>
        private void OnPSDUICreated()
        {

            // The talk and offline handlers read their payload from args[1]. The ActionManager
            // handlers read theirs from args[0].
            EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, RoomTalk314Command.code.ToString(), OnRoomTalkResponse);
            EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, PlayerOffLine206Command.code.ToString(), OnPlayerOfflineResponse);
            EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnJoinComp);
            EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp);
            EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, LeaveRoom205Command.code.ToString(), OnLeaveRoomComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ReOnline313Command.code.ToString(), OnReOnlineResponse);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, BalanceOne307Command.code.ToString(), OnRestartMatch);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, BalanceAll308Command.code.ToString(), OnResetGame);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, WhoChuPai309Command.code.ToString(), OnWhoChuPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ReadyGame301Command.code.ToString(), OnReadyGameResponse);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, FaPai302Command.code.ToString(), OnFaPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ChuPai304Command.code.ToString(), OnChuPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, FanPai305Command.code.ToString(), OnFanPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, DealPai306Command.code.ToString(), OnDealPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, TipChiPengHu310Command.code.ToString(), OnTipChiPengHuAction);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, TipClose312Command.code.ToString(), OnTipCloseAction);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_LAST_FA_PAI.ToString(), OnLastFaPaiComp);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_CHANGE_BG.ToString(), OnChangeBGAction);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_FA_PAI.ToString(), OnShuffleCardAction);
            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_TALK_BUBBLE.ToString(), OnSomeBodyTalkAction);

            EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.ACTION_SELECTED_CHI, OnChiSelectedComp);


            // The trash, desk and hand roots are handed to ShuffleCardController, so that it and
            // this panel place cards into the same grids. They are found under this panel, so
            // resetDesk's cleanup also covers whatever the controller puts there.
            Singleton<ShuffleCardController>.Instance.myTrashGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "MyTrashGrid");
            Singleton<ShuffleCardController>.Instance.nextTrashGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "NextTrashGrid");
            Singleton<ShuffleCardController>.Instance.preTrashGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "PreTrashGrid");

            Singleton<ShuffleCardController>.Instance.handRoot = GameUtility.FindDeepChild(this.gameObject, "Deck").gameObject;

            Singleton<ShuffleCardController>.Instance.objDeck = objDeck = GameUtility.FindDeepChild(gameObject,"timeGroup").gameObject;

            // Each chained assignment stores the same UITable both here and in the controller.
            // Melds built by OnDealPaiComp and the reconnect recovery therefore land where the
            // controller expects them.
            myDeskGrid = Singleton<ShuffleCardController>.Instance.myDeskGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "MyDeskGrid");
            nextDeskGrid = Singleton<ShuffleCardController>.Instance.nextDeskGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "NextDeskGrid");
            preDeskGrid = Singleton<ShuffleCardController>.Instance.preDeskGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "PreDeskGrid");

            chiSelectTable = GameUtility.FindDeepChild<UITable>(this.gameObject, "ChiSelectGroup");

            nextResultGrid = GameUtility.FindDeepChild<UIGrid>(this.gameObject, "NextResultGrid");
            preResultGrid = GameUtility.FindDeepChild<UIGrid>(this.gameObject, "PreResultGrid");
            deckResultGrid = GameUtility.FindDeepChild<UITable>(this.gameObject, "DeckResultGrid");

            spDeckCard = GameUtility.FindDeepChild<UISprite>(this.gameObject, "spDeckCard");
            spArrow = GameUtility.FindDeepChild<UISprite>(this.gameObject, "timeArrow");
            spDeckBG = GameUtility.FindDeepChild<UISprite>(this.gameObject, "deckbottom");
            txtDeckCount = GameUtility.FindDeepChild<UILabel>(this.gameObject, "txtDeckCount");
            txtTime = GameUtility.FindDeepChild<UILabel>(this.gameObject, "txtTime");

            txtRoomID = GameUtility.FindDeepChild<UILabel>(this.gameObject, "roomInfo/txtRoomId");
            txtOverType = GameUtility.FindDeepChild<UILabel>(this.gameObject, "roomInfo/txtOverType");
            txtRound = GameUtility.FindDeepChild<UILabel>(this.gameObject, "roomInfo/txtRound");
            txtType = GameUtility.FindDeepChild<UILabel>(this.gameObject, "roomInfo/txtType");


            objCardDeck = GameUtility.FindDeepChild(this.gameObject, "cardDeck").gameObject;
            objFace = GameUtility.FindDeepChild(this.gameObject, "objFace").gameObject;

            // txtTime is reused to show the application version: "v" followed by
            // Application.version.
            txtTime.text = "v" + UnityEngine.Application.version;


            // Passing true includes inactive children, so the voice group is found even while it
            // is hidden.
            objChatGroup = base.GetComponentInChildren<VoiceChatGroupView>(true);

            objMyEffectPosition = GameUtility.FindDeepChild(this.gameObject, "MyEffectPosition").gameObject;
            objNextEffectPosition = GameUtility.FindDeepChild(this.gameObject, "NextEffectPosition").gameObject;
            objPreEffectPosition = GameUtility.FindDeepChild(this.gameObject, "PreEffectPosition").gameObject;

            gamebg1 = GameUtility.FindDeepChild(this.gameObject, "gamebg1").gameObject;

            objQuickGameTip = GameUtility.FindDeepChild(this.gameObject, "objQuickGameTip").gameObject;
            // The quick-game tip, the invite button, the result button and the drag tip all start
            // hidden. showDeck, OnRestartMatch and the turn handlers switch them on later.
            objQuickGameTip.SetActive(false);

            // button
            btnInvit = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnInvit");
            btnInvit.gameObject.SetActive(false);

            objActionGroup = GameUtility.FindDeepChild(this.gameObject, "actionGroup").gameObject;
            btnHu = GameUtility.FindDeepChild<UIButton>(this.gameObject, "opt_hu_n");
            btnChi = GameUtility.FindDeepChild<UIButton>(this.gameObject, "opt_chi_n");
            btnPeng = GameUtility.FindDeepChild<UIButton>(this.gameObject, "opt_peng_n");
            btnGuo = GameUtility.FindDeepChild<UIButton>(this.gameObject, "opt_guo");
            btnChatFace = GameUtility.FindDeepChild<UIButton>(this.gameObject, "biaoqing");
            btnChatVoice = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btn_audio_record_h");
            btnSetting = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btn_setting2");
            btnExit = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btn_exit");

            btnPlayer0Info = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnPlayer0Info");
            btnPlayer1Info = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnPlayer1Info");
            btnPlayer2Info = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnPlayer2Info");

            btnTalk1 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk1");
            btnTalk2 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk2");
            btnTalk3 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk3");
            btnTalk4 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk4");
            btnTalk5 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk5");
            btnTalk6 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnTalk6");

            btnbiaoqing_1 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_1");
            btnbiaoqing_2 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_2");
            btnbiaoqing_3 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_3");
            btnbiaoqing_4 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_4");
            btnbiaoqing_5 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_5");
            btnbiaoqing_6 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_6");
            btnbiaoqing_7 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_7");
            btnbiaoqing_8 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_8");
            btnbiaoqing_9 = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnbiaoqing_9");

            btnShowResult = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnShowResult");
            btnShowResult.gameObject.SetActive(false);

            objPlayer1Offline = GameUtility.FindDeepChild(this.gameObject, "objPlayer1Offline").gameObject;
            objPlayer2Offline = GameUtility.FindDeepChild(this.gameObject, "objPlayer2Offline").gameObject;
            // Offline markers, talk bubbles and ready markers start hidden. Only the next and
            // previous seats have an offline marker.
            hideAllOffline();

            objPlayer0TalkBubble = GameUtility.FindDeepChild(this.gameObject, "Talk0Bubble").gameObject;
            objPlayer1TalkBubble = GameUtility.FindDeepChild(this.gameObject, "Talk1Bubble").gameObject;
            objPlayer2TalkBubble = GameUtility.FindDeepChild(this.gameObject, "Talk2Bubble").gameObject;
            hideAllTalkBubble();

            objPlayer0Ready = GameUtility.FindDeepChild(this.gameObject, "objPlayer0Ready").gameObject;
            objPlayer1Ready = GameUtility.FindDeepChild(this.gameObject, "objPlayer1Ready").gameObject;
            objPlayer2Ready = GameUtility.FindDeepChild(this.gameObject, "objPlayer2Ready").gameObject;
            hideAllReady();

            dragTipGroup = GameUtility.FindDeepChild(this.gameObject, "dragTipGroup").gameObject;
            dragTipGroup.SetActive(false);

            UIEventListener.Get(btnShowResult.gameObject).onClick = OnClickedbtnShowResult;

            // All six talk buttons share one handler and all nine face buttons share another. Each
            // handler tells its buttons apart by the clicked GameObject's name, which it sends
            // inside the talk message.
            UIEventListener.Get(btnTalk1.gameObject).onClick = OnClickedbtnTalk;
            UIEventListener.Get(btnTalk2.gameObject).onClick = OnClickedbtnTalk;
            UIEventListener.Get(btnTalk3.gameObject).onClick = OnClickedbtnTalk;
            UIEventListener.Get(btnTalk4.gameObject).onClick = OnClickedbtnTalk;
            UIEventListener.Get(btnTalk5.gameObject).onClick = OnClickedbtnTalk;
            UIEventListener.Get(btnTalk6.gameObject).onClick = OnClickedbtnTalk;

            UIEventListener.Get(btnbiaoqing_1.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_2.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_3.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_4.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_5.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_6.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_7.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_8.gameObject).onClick = OnClickedbtnFaceMsg;
            UIEventListener.Get(btnbiaoqing_9.gameObject).onClick = OnClickedbtnFaceMsg;

            UIEventListener.Get(btnExit.gameObject).onClick = OnClickedbtnExit;
            UIEventListener.Get(btnInvit.gameObject).onClick = OnClickedbtnInvit;
            UIEventListener.Get(btnSetting.gameObject).onClick = OnClickedbtnSetting;

            UIEventListener.Get(btnHu.gameObject).onClick = OnClickedbtnHu;
            UIEventListener.Get(btnChi.gameObject).onClick = OnClickedbtnChi;
            UIEventListener.Get(btnPeng.gameObject).onClick = OnClickedbtnPeng;
            UIEventListener.Get(btnGuo.gameObject).onClick = OnClickedbtnGuo;

            UIEventListener.Get(btnChatFace.gameObject).onClick = OnClickedbtnFace;
            // The voice button uses onPress rather than onClick, so its handler receives both the
            // press (true) and the release (false).
            UIEventListener.Get(btnChatVoice.gameObject).onPress = OnPressbtnChatVoice;
            UIEventListener.Get(btnPlayer0Info.gameObject).onClick = OnPressbtnPlayer0Info;
            UIEventListener.Get(btnPlayer1Info.gameObject).onClick = OnPressbtnPlayer1Info;
            UIEventListener.Get(btnPlayer2Info.gameObject).onClick = OnPressbtnPlayer2Info;


            // Clears each player button's normal sprite. OnRoomTalkResponse later puts a face
            // sprite here for a few seconds.
            btnPlayer0Info.normalSprite = string.Empty;
            btnPlayer1Info.normalSprite = string.Empty;
            btnPlayer2Info.normalSprite = string.Empty;
            btnCancelSelectChi = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnCancelSelectChi");
            UIEventListener.Get(btnCancelSelectChi.gameObject).onClick = OnCancelSelectChi;
            // The CHI cancel button appears only while ShowChiSelect's option panel is open.
            btnCancelSelectChi.gameObject.SetActive(false);


            // Sets the start state: no count text and the deck hidden. In a normal room
            // showDeck(false) shows the invite button, and in a quick game it shows the tip. The
            // action bar is also switched off.
            txtDeckCount.text = string.Empty;
            showDeck(false);
            hideAllReady();
            objCardDeck.SetActive(false);
            objActionGroup.SetActive(false);

            // Adds a new PlayerInfoView to each seat object. The dictionary keys here are the seat
            // indexes that GetPlayerInfoBySeat and the other handlers use.
            playerViewDict.Add(0, GameUtility.FindDeepChild(this.gameObject, "player0Info").gameObject.AddComponent<PlayerInfoView>());
            playerViewDict.Add(1, GameUtility.FindDeepChild(this.gameObject, "player1Info").gameObject.AddComponent<PlayerInfoView>());
            playerViewDict.Add(2, GameUtility.FindDeepChild(this.gameObject, "player2Info").gameObject.AddComponent<PlayerInfoView>());

            // GetPlayerInfoBySeat can return null for an empty seat, as the info-button handlers
            // check. The view then receives null info.
            playerViewDict[0].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(0));
            playerViewDict[1].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(1));
            playerViewDict[2].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(2));

            showBG();
            objFace.SetActive(false);

            ShowWindow();

            Singleton<ShareCodeController>.Instance.GetGPS();
        }




        /// <summary>
        /// The args are (playerId, seconds); OnRoomTalkResponse dispatches them with 2 seconds.
        /// Both values go through ToString and Parse, so boxed numbers and numeric strings both
        /// work. The bubble on the matching seat gets the time, and an id that matches no seat is
        /// ignored.
        /// </summary>
        private void OnSomeBodyTalkAction(params object[] args)
        {

            if (GameUtil.IsShowLog)
                GameUtil.LogError("  OnSomeBodyTalkAction : " + args[0] + "   " + args[1]);

            Int64 playerid = Int64.Parse(args[0].ToString());
            int time = int.Parse(args[1].ToString());

            if (Singleton<RoomManager>.Instance.IsMyPlayer(playerid))
            {
                objPlayer0TalkBubble.GetComponent<TalkBubbleView>().SetTime(time);
            }
            else if (Singleton<RoomManager>.Instance.IsNextPlayer(playerid))
            {
                objPlayer1TalkBubble.GetComponent<TalkBubbleView>().SetTime(time);
            }
            else if (Singleton<RoomManager>.Instance.IsPrePlayer(playerid))
            {
                objPlayer2TalkBubble.GetComponent<TalkBubbleView>().SetTime(time);
            }

        }

        private void OnShuffleCardAction(params object[] args)
        {

            // The direct cast requires args[0] to be a boxed int; a long or a string would throw
            // InvalidCastException.
            int cardsLeftToDeal = (int)args[0];

            // The height works out to 32 + cardsLeftToDeal, so 20 gives 52 and 0 gives 32.
            // OnReadyGameResponse starts the stack at 52, and OnFanPaiComp later sizes it from the
            // cards left.
            spDeckCard.height = 52 - (20 - cardsLeftToDeal);

            if (!spDeckCard.gameObject.activeInHierarchy)
                spDeckCard.gameObject.SetActive(true);

        }

        /// <summary>
        /// Only the local player's own play triggers the sound and hides the drag tip. Plays by
        /// other players change nothing here.
        /// </summary>
        private void OnChuPaiComp(params object[] args)
        {
            var response = args[0] as ChuPaiResponse;

            if (response.Playerid == Singleton<PlayerManager>.Instance.PlayerID)
            {
                Singleton<SoundManager>.Instance.PlayAudioEffect("runcard");
                dragTipGroup.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Builds the message "flag$gender$buttonName", where flag is 1 when IsTalkPTOpen is true
        /// and 0 otherwise. An example is "0$" + gender + "$btnTalk3". OnRoomTalkResponse splits on
        /// '$' and reads fields 1 and 2. The analytics event records the button name, and the face
        /// panel closes after sending.
        /// </summary>
        private void OnClickedbtnTalk(GameObject go)
        {

            //for talking data
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("TalkName", go.name);
            TalkingDataGA.OnEvent("Talk_System", dict);

            Singleton<RoomManager>.Instance.SendTalk(Singleton<PlayerManager>.Instance.PlayerID, (Singleton<SoundManager>.Instance.IsTalkPTOpen() ? 1 : 0) + "$" + Singleton<RoomManager>.Instance.MyPlayerInfo.Gender + "$" + go.name);
            this.objFace.gameObject.SetActive(false);
        }

        /// <summary>
        /// All markers are hidden first, so each response works as a full snapshot. The next and
        /// previous seats show their marker only when Offon == 2. The local player's entry is
        /// skipped, and ids that match no seat are ignored.
        /// </summary>
        private void OnPlayerOfflineResponse(params object[] args)
        {
            var response = args[1] as PlayerOffLineResponse;
            hideAllOffline();
            for (int i = 0; i < response.Players.Count; i++)
            {
                var player = response.Players[i];
                if (Singleton<RoomManager>.Instance.IsMyPlayer(player.Playerid))
                {
                    continue;
                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(player.Playerid))
                {
                    objPlayer1Offline.SetActive(player.Offon == 2);
                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(player.Playerid))
                {
                    objPlayer2Offline.SetActive(player.Offon == 2);
                }
            }

        }



        /// <summary>
        /// The type is "request" when the local player created the room and "quit" for anyone else.
        /// Both branches open the same dismiss dialog with the nickname and that type, whatever the
        /// player count.
        /// </summary>
        private void OnClickedbtnExit(GameObject go)
        {
            string wish = "request";
            if (Singleton<RoomManager>.Instance.RoomCreator != Singleton<RoomManager>.Instance.MyPlayerInfo.Playerid)
            {
                wish = "quit";
            }

            if (Singleton<RoomManager>.Instance.PlayerCount > 1)
            {
                var contextData = new ShowWindowData();
                var windowContextData = new WindowContextData_DissmissGame();
                windowContextData.nickName = Singleton<RoomManager>.Instance.MyPlayerInfo.Nickname;
                windowContextData.type = wish;
                contextData.contextData = windowContextData;

                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_DismissDailog, contextData);
            }
            else
            {
                var contextData = new ShowWindowData();
                var windowContextData = new WindowContextData_DissmissGame();
                windowContextData.nickName = Singleton<RoomManager>.Instance.MyPlayerInfo.Nickname;
                windowContextData.type = wish;
                contextData.contextData = windowContextData;

                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_DismissDailog, contextData);

            }



        }

        /// <summary>
        /// Uses the same format as the talk buttons, for example "1$" + gender + "$btnbiaoqing_4".
        /// Because the name lacks "btnTalk", receivers show it as the sprite "btnbiaoqing_4@button"
        /// on the sender's seat button.
        /// </summary>
        private void OnClickedbtnFaceMsg(GameObject go)
        {
            //for talking data
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("TalkName", go.name);
            TalkingDataGA.OnEvent("Talk_Face", dict);

            Singleton<RoomManager>.Instance.SendTalk(Singleton<PlayerManager>.Instance.PlayerID, (Singleton<SoundManager>.Instance.IsTalkPTOpen() ? 1 : 0) + "$" + Singleton<RoomManager>.Instance.MyPlayerInfo.Gender + "$" + go.name);
            this.objFace.SetActive(false);
        }

        /// <summary>
        /// Only opens the face panel. Picking a talk or face button sends the message and closes
        /// the panel again.
        /// </summary>
        private void OnClickedbtnFace(GameObject go)
        {
            this.objFace.SetActive(true);



        }

        /// <summary>
        /// Opens the info window for seat 2 only when the seat is occupied; a null PlayerInfo does
        /// nothing. The seat 1 and seat 0 handlers below behave the same way.
        /// </summary>
        private void OnPressbtnPlayer2Info(GameObject go)
        {
            PlayerInfo info = Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(2);
            if (info != null)
            {
                var contextData = new ShowWindowData();
                var windowContextData = new WindowContextData_PlayerInfoGroup();
                windowContextData.data = info;
                contextData.contextData = windowContextData;
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_PlayerInfoGroup, contextData);
            }
        }

        private void OnPressbtnPlayer1Info(GameObject go)
        {
            PlayerInfo info = Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(1);
            if (info != null)
            {
                var contextData = new ShowWindowData();
                var windowContextData = new WindowContextData_PlayerInfoGroup();
                windowContextData.data = info;
                contextData.contextData = windowContextData;
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_PlayerInfoGroup, contextData);
            }
        }

        private void OnPressbtnPlayer0Info(GameObject go)
        {
            PlayerInfo info = Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(0);
            if (info != null)
            {
                var contextData = new ShowWindowData();
                var windowContextData = new WindowContextData_PlayerInfoGroup();
                windowContextData.data = info;
                contextData.contextData = windowContextData;
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_PlayerInfoGroup, contextData);
            }
        }

        /// <summary>
        /// After the base hide, this clears the shared card controller and the voice chat state,
        /// and cancels any pending face-icon reset. It then unloads unused assets and forces a
        /// garbage collection. The "PlayGame" mission is marked completed, pairing with OnBegin in
        /// ShowWindow.
        /// </summary>
        public override void HideWindow(System.Action action = null)
        {
            base.HideWindow(action);

            Singleton<ShuffleCardController>.Instance.Clean();
            Singleton<GCloudChatManager>.Instance.Clean();
            resetFaceTalk();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            TDGAMission.OnCompleted("PlayGame");

            if (GameUtil.IsShowLog)
                GameUtil.LogError("-------------Hide Game Window-------------");
        }

        /// <summary>
        /// BGType "1" to "3" tint gamebg1's texture, and "4" sets it to plain white. Any other
        /// value leaves the current color. This runs at setup, on each ShowWindow, and on
        /// LOCAL_ACTION_CHANGE_BG.
        /// </summary>
        private void showBG()
        {



            if (Singleton<SoundManager>.Instance.BGType() == "1")
            {
                gamebg1.gameObject.GetComponent<UITexture>().color = new Color(1f, 0.28f, 0.28f);
            }
            else if (Singleton<SoundManager>.Instance.BGType() == "2")
            {
                gamebg1.gameObject.GetComponent<UITexture>().color = new Color(0.28f, 1f, 0.945f);
            }
            else if (Singleton<SoundManager>.Instance.BGType() == "3")
            {
                gamebg1.gameObject.GetComponent<UITexture>().color = new Color(0.43f, 0.85f, 1);
            }
            else if (Singleton<SoundManager>.Instance.BGType() == "4")
            {
                gamebg1.gameObject.GetComponent<UITexture>().color = new Color(1, 1, 1);
            }


        }

        /// <summary>
        /// When isShow is true, the arrow and the count appear. While the deck is hidden, a quick
        /// game shows the tip and any other room shows the invite button. For example,
        /// showDeck(false) in a normal room shows the invite button and hides the tip, and
        /// showDeck(true) hides both.
        /// </summary>
        private void showDeck(bool isShow)
        {
            spArrow.gameObject.SetActive(isShow);
            txtDeckCount.gameObject.SetActive(isShow);
            btnInvit.gameObject.SetActive(false);

            objQuickGameTip.gameObject.SetActive(false);

            if (Singleton<RoomManager>.Instance.IsQuickGame())
            {
                objQuickGameTip.gameObject.SetActive(!isShow);
            }
            else
            {
                btnInvit.gameObject.SetActive(!isShow);
            }
        }
        /// <summary>
        /// Returns right after the base call until the PSD is created, because every widget used
        /// below would still be null. OnPSDUICreated calls this method again once the widgets
        /// exist.
        /// </summary>
        public override void ShowWindow(BaseWindowContextData contextData = null)
        {
            base.ShowWindow(contextData);

            if (!psdUI.isCreated)
            {
                return;
            }

            showBG();
            showDeck(false);
            resetFaceTalk();
            objFace.SetActive(false);

            // The round counter restarts at 1 on every show. A reconnect overwrites it with
            // Room.Roomnum.
            Singleton<GameManager>.Instance.curRoundCount = 1;

            updateRoomInfo();

            Singleton<ActionManager>.Instance.SetEnableAction(true);

            TDGAMission.OnBegin("PlayGame");
            TalkingDataGA.OnEvent("ShowUIGameWindow", null);

        }


        /// <summary>
        /// RoomDuoType 1 and 2 select the first two labels, and any other value selects the third.
        /// IsMo == 1 appends one suffix and any other value the other. RoomIsForceHu picks between
        /// the two type labels.
        /// </summary>
        private void updateRoomInfo()
        {
            // "游戏号：123123123123123213213212312312";
            txtRoomID.text = "游戏号:" + Singleton<RoomManager>.Instance.RoomID;
            // "局数：10/16";
            txtRound.text = "局数:" + Singleton<GameManager>.Instance.curRoundCount + "/" + Singleton<RoomManager>.Instance.RoomRound;
            // "本垛自摸强制"
            txtOverType.text = Singleton<RoomManager>.Instance.RoomDuoType == 1 ? "本垛" : (Singleton<RoomManager>.Instance.RoomDuoType == 2 ? "翻垛" : "无垛");
            txtOverType.text += Singleton<RoomManager>.Instance.IsMo == 1 ? "自摸" : "不自摸";
            txtType.text = Singleton<RoomManager>.Instance.RoomIsForceHu ? "强制胡牌" : "不强制胡牌";
        }

        #region button action

        private void OnClickedbtnInvit(GameObject button)
        {
            Singleton<ShareCodeController>.Instance.SharePicture();
        }
        /// <summary>
        /// Goes back from the CHI option panel to the action bar. showActionView destroys the
        /// panel, hides this button and sets canAction to true again.
        /// </summary>
        private void OnCancelSelectChi(GameObject button)
        {
            showActionView();
        }
        private void OnClickedbtnSetting(GameObject button)
        {
            UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_GameSetting);
        }

        /// <summary>
        /// Pressing shows the voice group and stops the background music. Releasing hides the
        /// group, ends the recording and restarts the music. EndVoiceChat gets true when the
        /// pointer is more than 50 pixels from the button's screen position on either axis.
        /// Released 60 px to the left gives |x| = 60 &gt; 50, so true; released 20 px right and 30
        /// px up gives false.
        /// </summary>
        private void OnPressbtnChatVoice(GameObject go, bool state)
        {
            objChatGroup.gameObject.SetActive(state);



            if (!state)
            {
                Vector3 v = UICamera.mainCamera.WorldToScreenPoint(go.transform.position);
                float x = Input.mousePosition.x - v.x;
                float y = Input.mousePosition.y - v.y;
                if (GameUtil.IsShowLog)
                    GameUtil.LogError(x + "  " + y);

                objChatGroup.EndVoiceChat(Mathf.Abs(x) > 50 || Mathf.Abs(y) > 50);
                Singleton<SoundManager>.Instance.PlayMusicBG();
            }
            else
            {
                Singleton<SoundManager>.Instance.StopMusicBG();
            }


        }

        /// <summary>
        /// Each action button sends the one-element choice list { 0 }. Only CHI may open the option
        /// panel instead of sending.
        /// </summary>
        private void OnClickedbtnHu(GameObject button)
        {
            playerAction(ActionData.HU, new int[] { 0 });
        }

        private void OnClickedbtnChi(GameObject button)
        {
            playerAction(ActionData.CHI, new int[] { 0 });
        }

        private void OnClickedbtnPeng(GameObject button)
        {
            playerAction(ActionData.PENG, new int[] { 0 });
        }

        private void OnClickedbtnGuo(GameObject button)
        {
            playerAction(ActionData.GUO, new int[] { 0 });
        }

        /// <summary>
        /// canAction guards against double clicks. Only showActionView sets it to true, and it is
        /// cleared here before anything else, so a second click does nothing. CHI sends nothing
        /// here; it opens the option panel when actionResp has Chipai &gt; 0 and a non-empty
        /// Chipailist. Every other type sends DealPai306 with the local id and choices, then
        /// dispatches ACTION_OVER at once, without waiting for the response.
        /// </summary>
        private void playerAction(int type, int[] choseList)
        {
            if (!canAction)
                return;

            Singleton<SoundManager>.Instance.PlayAudioEffect("button_click");
            canAction = false;
            hideActionGroup();

            if (type == ActionData.CHI)
            {
                //大于0，并且个数大于0，才有可能显示吃排选择菜单
                if (actionResp.Chipai > 0 && actionResp.Chipailist.Count > 0)
                {
                    ShowChiSelect(actionResp.Chipailist, actionResp.Chipai);
                }
            }
            else
            {
                //send to server
                var command = Singleton<CommandManager>.Instance.GetCommand(DealPai306Command.code);
                command.Request((command as DealPai306Command).BuildRequestMessage(Singleton<RoomManager>.Instance.MyPlayerId, type, choseList));

                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel playerAction CHI_PENG_HU");
            }
        }

        /// <summary>
        /// Once a CHI option has been chosen, the action bar and every option panel are torn down.
        /// </summary>
        private void OnChiSelectedComp(params object[] objs)
        {
            CancelAction();
        }
        #endregion
        #region net handle
        /// <summary>
        /// Starts a new hand. It clears the view and the desk, updates the banker from Plays and
        /// fills the three seat views. Ready markers show only for Ready == 1, and an empty seat or
        /// an absent player stays hidden. The stack sprite goes back to its full height of 52, and
        /// ACTION_OVER is dispatched.
        /// </summary>
        private void OnReadyGameResponse(params object[] objs)
        {
            ResetViewAndDesk();

            ReadyGameResponse resp = objs[0] as ReadyGameResponse;

            // update zhuang
            Singleton<RoomManager>.Instance.UpdatePlayerZhuang(resp.Plays);

            playerViewDict[0].updateGameInfo(GetPlayerInfo(0, resp.Plays));
            playerViewDict[1].updateGameInfo(GetPlayerInfo(1, resp.Plays));
            playerViewDict[2].updateGameInfo(GetPlayerInfo(2, resp.Plays));

            objPlayer0Ready.SetActive(GetPlayerInfo(0, resp.Plays) != null && GetPlayerInfo(0, resp.Plays).Ready == 1);
            objPlayer1Ready.SetActive(GetPlayerInfo(1, resp.Plays) != null && GetPlayerInfo(1, resp.Plays).Ready == 1);
            objPlayer2Ready.SetActive(GetPlayerInfo(2, resp.Plays) != null && GetPlayerInfo(2, resp.Plays).Ready == 1);

            txtRound.text = "局数：" + Singleton<GameManager>.Instance.curRoundCount + "/" + Singleton<RoomManager>.Instance.RoomRound;
            btnInvit.gameObject.SetActive(false);
            objQuickGameTip.gameObject.SetActive(false);

            spDeckCard.gameObject.SetActive(true);
            spDeckCard.height = 52;

            EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "WindowID_PPocket_CountEnd OnRestartMatch");

        }

        /// <summary>
        /// An empty seat, or a player missing from plays, returns null.
        /// </summary>
        private PlayerInfo GetPlayerInfo(int seatIndex, RepeatedField<PlayerInfo> plays)
        {
            PlayerInfo seatPlayer = Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(seatIndex);
            if (seatPlayer == null)
            {
                return null;
            }
            // Plays is searched by player id, not by position. The first entry with the seat's id
            // is returned.
            var playerId = seatPlayer.Playerid;
            for (int i = 0; i < plays.Count; i++)
            {
                if (plays[i].Playerid == playerId)
                {
                    return plays[i];
                }
            }
            return null;
        }

        /// <summary>
        /// A server close tip ends the offer: the bar and option panels are cleared, then
        /// ACTION_OVER is dispatched.
        /// </summary>
        private void OnTipCloseAction(params object[] args)
        {

            CancelAction();
            EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnTipCloseAction");

        }

        /// <summary>
        /// Dealing has started, so ready markers go away and the deck arrow and count appear. This
        /// also hides the invite button and the quick tip.
        /// </summary>
        private void OnFaPaiComp(params object[] args)
        {
            hideAllReady();
            showDeck(true);

            txtRound.text = "局数：" + Singleton<GameManager>.Instance.curRoundCount + "/" + Singleton<RoomManager>.Instance.RoomRound;


        }

        /// <summary>
        /// The height works out to 22 + Leftpai / 2 with integer division. 20 cards left gives 32,
        /// and 5 gives 22 + 2 = 24. At 0 the sprite is hidden, and the arrow then points at the
        /// player who flipped.
        /// </summary>
        private void OnFanPaiComp(params object[] args)
        {
            var response = args[0] as FanPaiResponse;

            txtDeckCount.text = response.Leftpai.ToString();
            spDeckCard.height = 32 - (10 - response.Leftpai / 2);

            if (response.Leftpai == 0)
                spDeckCard.gameObject.SetActive(false);

            UpdateArrow(response.Playerid);
        }

        /// <summary>
        /// A new turn cancels any pending action choice. The drag tip appears only when the local
        /// player must play.
        /// </summary>
        private void OnWhoChuPaiComp(params object[] args)
        {
            var response = args[0] as WhoChuPaiResponse;
            UpdateArrow(response.ChuPlayer);

            CancelAction();
            // 谁出牌了！提示也谁该服牌了
            dragTipGroup.SetActive(response.ChuPlayer == Singleton<PlayerManager>.Instance.PlayerID);

        }

        /// <summary>
        /// The player is matched by reference against the three RoomManager infos, and each seat
        /// has a fixed local position and Z rotation. For example, the local player gets (28, -81)
        /// with a 90 degree rotation. A found player matching none of the three leaves the arrow
        /// visible at zero position and rotation; an unknown id hides it.
        /// </summary>
        private void UpdateArrow(Int64 playerId)
        {
            var player = Singleton<RoomManager>.Instance.GetPlayerInfoByID(playerId);

            if (player != null)
            {
                Vector3 arrowPos = Vector3.zero;
                Vector3 arrowRot = Vector3.zero;

                if (player == Singleton<RoomManager>.Instance.MyPlayerInfo)
                {
                    arrowPos = new Vector3(28f, -81f, 0);
                    arrowRot = new Vector3(0f, 0f, 90f);
                }
                else if (player == Singleton<RoomManager>.Instance.MyNextPlayerInfo)
                {
                    arrowPos = new Vector3(150f, -11f, 0);
                    arrowRot = new Vector3(0f, 0f, -180f);
                }
                else if (player == Singleton<RoomManager>.Instance.MyPrePlayerInfo)
                {
                    arrowPos = new Vector3(-99f, -11f, 0f);
                    arrowRot = new Vector3(0f, 0f, 0f);
                }
                spArrow.gameObject.SetActive(true);
                spArrow.gameObject.transform.localPosition = arrowPos;
                spArrow.gameObject.transform.localRotation = Quaternion.Euler(arrowRot);
            }
            else
            {
                spArrow.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Searches the three seat views in turn and returns null when no view holds that player
        /// id. ShowCoinCollection then draws nothing for that pair.
        /// </summary>
        private PlayerInfoView GetPlayerViewByID(Int64 playerid)
        {
            foreach (var item in playerViewDict)
            {
                if (item.Value.PlayerID == playerid)
                {
                    return item.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies one player's action. Result code -106 shows the server message, dispatches
        /// ACTION_OVER and returns. LIU and HU animate coins, dispatch ACTION_OVER after 2 s and 3
        /// s, and return. The meld types build desk groups for the acting seat and dispatch from a
        /// tween callback. Every path except -106, LIU and HU ends with
        /// GameManager.OnDealCardAction.
        /// </summary>
        private void OnDealPaiComp(params object[] args)
        {
            var response = args[0] as DealPaiResponse;

            if (response.Result.Code == -106)
            {
                GameUtil.ShowTips("  错误 ：" + response.Result.Code + "   " + response.Result.Msg);
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnDealPaiComp  code 106");
                return;
            }

            // LIU_NUM coins flow from the acting player to each other player. A pair in which
            // either view is not found is skipped by ShowCoinCollection.
            if (response.Cmdtype == ActionData.LIU)
            {
                //平局
                foreach (var item in Singleton<RoomManager>.Instance.playerInfosDict)
                {
                    if (item.Key != response.Playerid)
                    {
                        ShowCoinCollection(GetPlayerViewByID(response.Playerid), GetPlayerViewByID(item.Key), ActionData.LIU_NUM);
                    }
                }
                DelayController.Delay(Engine.Instance.gameObject, obj =>
                {
                    EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnDealPaiComp  type 8");
                }, 2.0f);
                return;
            }

            PlayerInfoView infoView = GetPlayerViewByID(response.Playerid);
            if (infoView != null)
            {
                infoView.updateNowHuInfo(response.Showhunum);
            }

            // A Playerid of 0 or below plays no sound. For any other id the player's info must
            // exist, because its Gender is read directly.
            if (response.Playerid > 0)
                Singleton<SoundManager>.Instance.PlayAudioGameAction(response.Cmdtype.ToString(), Singleton<RoomManager>.Instance.GetPlayerInfoByID(response.Playerid).Gender);

            // The HU effect plays at the winner's seat. When FanHuPlayer is set, only that player
            // pays Hunum coins to the winner; otherwise each other player pays Hunum coins.
            if (response.Cmdtype == ActionData.HU)
            {
                if (Singleton<RoomManager>.Instance.IsMyPlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objMyEffectPosition.gameObject);
                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objNextEffectPosition.gameObject);
                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objPreEffectPosition.gameObject);
                }

                if (response.FanHuPlayer > 0)
                {
                    ShowCoinCollection(GetPlayerViewByID(response.FanHuPlayer), GetPlayerViewByID(response.Playerid), response.Hunum);
                }
                else
                {
                    foreach (var item in Singleton<RoomManager>.Instance.playerInfosDict)
                    {
                        if (item.Key != response.Playerid)
                        {
                            ShowCoinCollection(GetPlayerViewByID(item.Key), GetPlayerViewByID(response.Playerid), response.Hunum);
                        }
                    }
                }

                DelayController.Delay(Engine.Instance.gameObject, obj =>
                {
                    EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel HUPAI OnDealPaiComp type 4");
                }, 3.0f);
                return;
            }

            if (response.FanPaoPlayer > 0 && Singleton<RoomManager>.Instance.IsMyPlayer(response.FanPaoPlayer))
            {
                GameUtil.ShowTips("放明跑后，您不能再吃牌和碰牌。");
            }

            UITable destinationCardGroup = null;


            if (response.Cmdtype == ActionData.CHI || response.Cmdtype == ActionData.PENG || response.Cmdtype == ActionData.WEI || response.Cmdtype == ActionData.TI ||
                response.Cmdtype == ActionData.PAO || response.Cmdtype == ActionData.SHUANGLONGQIANZHU)//peng chi gang
            {

                PlayerInfo playerInfo = Singleton<RoomManager>.Instance.GetPlayerInfoByID(response.Playerid);
                if (Singleton<RoomManager>.Instance.IsMyPlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objMyEffectPosition.gameObject);

                    // Each Chipais entry becomes its own desk group, spawned at the local effect
                    // position. A card id found in hand hides that hand card and shows a desk card
                    // with the same id. An id not found in hand is drawn with response.Pai
                    // instead.
                    if (response.Cmdtype == ActionData.CHI)
                    {
                        for (int i = 0; i < response.Chipais.Count; i++)
                        {
                            Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", myDeskGrid.gameObject, myDeskGrid.transform.InverseTransformPoint(objMyEffectPosition.transform.position));
                            cardGroup.parent = myDeskGrid.gameObject.transform;

                            for (int j = 0; j < response.Chipais[i].Pais.Count; j++)
                            {
                                HandCardView mineCard = Singleton<ShuffleCardController>.Instance.GetCardViewByID(response.Chipais[i].Pais[j]);
                                if (mineCard == null)
                                {
                                    Transform card = GameUtil.InstantiateFromPool("DeskCard", cardGroup.gameObject, Vector3.zero);
                                    card.GetComponent<DeskCardView>().SetCardView(response.Playerid, response.Pai);
                                }
                                else
                                {
                                    mineCard.gameObject.SetActive(false);

                                    Transform card = GameUtil.InstantiateFromPool("DeskCard", cardGroup.gameObject, Vector3.zero);
                                    card.GetComponent<DeskCardView>().SetCardView(response.Playerid, response.Chipais[i].Pais[j]);
                                }
                            }
                            // After the loop, destinationCardGroup is the last group created, and
                            // the closing tween animates that group.
                            destinationCardGroup = cardGroup.GetComponent<UITable>();
                            destinationCardGroup.repositionNow = true;

                        }
                    }
                    else if (response.Cmdtype == ActionData.PENG || response.Cmdtype == ActionData.WEI || response.Cmdtype == ActionData.TI
                        || response.Cmdtype == ActionData.PAO || response.Cmdtype == ActionData.SHUANGLONGQIANZHU)
                    {

                        // For PAO, TI and SHUANGLONGQIANZHU, any desk card with the same id counts
                        // as a match, and the new card joins that card's group instead of starting
                        // a new one. PENG and WEI always start a new group.
                        if (response.Cmdtype != ActionData.PENG && response.Cmdtype != ActionData.WEI)
                        {
                            // For PAO, TI and SHUANGLONGQIANZHU, any desk group already holding a
                            // card with id Pai is reused, whatever its meld type.
                            destinationCardGroup = FindDeskPengWeiGroupByCardId(response.Pai, myDeskGrid.gameObject);
                        }

                        if (destinationCardGroup == null)
                        {
                            // Collects every hand card view with id Pai. These cards are hidden
                            // from the hand and copied onto the desk.
                            var listCard = Singleton<ShuffleCardController>.Instance.GetAllCardsViewByID(response.Pai);

                            Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", myDeskGrid.gameObject, myDeskGrid.transform.InverseTransformPoint(objMyEffectPosition.transform.position));
                            cardGroup.parent = myDeskGrid.gameObject.transform;

                            // One extra card for Pai goes first, unless the type is TI or
                            // SHUANGLONGQIANZHU with exactly four in hand. PENG with two in hand
                            // gives 1 + 2 = 3 desk cards. TI with four gives exactly the four
                            // copies.
                            if ((response.Cmdtype != ActionData.TI && response.Cmdtype != ActionData.SHUANGLONGQIANZHU) || listCard.Count != 4)
                            {
                                Transform card = GameUtil.InstantiateFromPool("DeskCard", cardGroup.gameObject, Vector3.zero);
                                card.GetComponent<DeskCardView>().SetCardView(response.Playerid, response.Pai);
                                card.parent = cardGroup;
                            }

                            for (int i = 0; i < listCard.Count; i++)
                            {
                                listCard[i].gameObject.SetActive(false);

                                Transform card = GameUtil.InstantiateFromPool("DeskCard", cardGroup.gameObject, Vector3.zero);
                                DeskCardView deskCard = card.GetComponent<DeskCardView>();
                                deskCard.SetCardView(response.Playerid, response.Pai);
                                // Copies from hand use the black small sprite for WEI, TI and
                                // SHUANGLONGQIANZHU. The extra card added above keeps its face.
                                if (response.Cmdtype == ActionData.WEI || response.Cmdtype == ActionData.TI || response.Cmdtype == ActionData.SHUANGLONGQIANZHU)
                                {
                                    deskCard.cardSP.spriteName = "card_black_small";
                                }

                                if (response.Cmdtype == ActionData.TI || response.Cmdtype == ActionData.SHUANGLONGQIANZHU)
                                {
                                    // With four copies of TI or SHUANGLONGQIANZHU, only the first
                                    // desk card (i == 0) gets SetSPView.
                                    if (listCard.Count == 4 && i == 0)
                                    {
                                        deskCard.SetSPView();
                                    }
                                }


                            }
                            destinationCardGroup = cardGroup.GetComponent<UITable>();
                        }
                        else
                        {
                            // Adds one card to the existing group. For PAO, every card in the
                            // group, the new one included, then gets SetSPView.
                            Transform card = GameUtil.InstantiateFromPool("DeskCard", destinationCardGroup.gameObject, Vector3.zero);
                            DeskCardView deskCard = card.GetComponent<DeskCardView>();
                            deskCard.SetCardView(response.Playerid, response.Pai);

                            DeskCardView[] deskCards = destinationCardGroup.GetComponentsInChildren<DeskCardView>();
                            if (GameUtil.IsShowLog) GameUtil.LogError("   Find My Desk Card count : " + deskCards.Length);

                            if (response.Cmdtype == ActionData.PAO)
                            {
                                for (int i = 0; i < deskCards.Length; i++)
                                {
                                    deskCards[i].SetSPView();
                                }
                            }
                        }

                    }

                    // Hand cards were hidden above, so the hand layout is refreshed before the
                    // desk tween runs.
                    Singleton<ShuffleCardController>.Instance.RefreshCardGroupView();

                    // The alpha tween goes from 1 to 1, so nothing fades. Its 0.3 s delay and 0.01
                    // s duration make the finish callback a short timer: the group and the desk
                    // are relaid out, then ACTION_OVER is dispatched.
                    TweenAlpha tweenAlpha = destinationCardGroup.gameObject.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 1;
                    tweenAlpha.to = 1;
                    tweenAlpha.delay = 0.3f;
                    tweenAlpha.duration = 0.01f;
                    tweenAlpha.PlayForward();
                    tweenAlpha.SetOnFinished(() =>
                    {
                        destinationCardGroup.repositionNow = true;
                        myDeskGrid.repositionNow = true;
                        EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel IsMyPlayer OnDealPaiComp");
                    });

                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objNextEffectPosition.gameObject);

                    otherPlayerChiPengTiPaoWei(response.Cmdtype, objNextEffectPosition.gameObject, nextDeskGrid, response);

                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(response.Playerid))
                {
                    EffectDealPai(response.Cmdtype, objPreEffectPosition.gameObject);

                    otherPlayerChiPengTiPaoWei(response.Cmdtype, objPreEffectPosition.gameObject, preDeskGrid, response);
                }

            }

            Singleton<GameManager>.Instance.OnDealCardAction(response.Cmdtype, null);
        }

        /// <summary>
        /// Builds the meld for the next or previous seat purely from response data; no hand card
        /// views are looked up or hidden. It ends with the same timer tween as the local path,
        /// relaying out deskGrid before dispatching ACTION_OVER.
        /// </summary>
        private void otherPlayerChiPengTiPaoWei(int type, GameObject objEffectPosition, UITable deskGrid, DealPaiResponse resp)
        {

            UITable destinationCardGroup = null;


            if (type == ActionData.CHI)
            {
                // Each Chipais entry becomes one group, holding exactly the ids in that entry.
                for (int i = 0; i < resp.Chipais.Count; i++)
                {
                    Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", deskGrid.gameObject, deskGrid.transform.InverseTransformPoint(objEffectPosition.transform.position));
                    if (GameUtil.IsShowLog) GameUtil.LogError("---------DeskGroupTable-------------------");
                    destinationCardGroup = cardGroup.GetComponent<UITable>();

                    for (int j = 0; j < resp.Chipais[i].Pais.Count; j++)
                    {
                        Transform card = GameUtil.InstantiateFromPool("DeskCard", destinationCardGroup.gameObject, Vector3.zero);
                        card.GetComponent<DeskCardView>().SetCardView(resp.Playerid, resp.Chipais[i].Pais[j]);
                    }
                    destinationCardGroup = cardGroup.GetComponent<UITable>();
                    destinationCardGroup.repositionNow = true;
                }
            }
            else
            {
                // PAO, TI and SHUANGLONGQIANZHU reuse any group on this seat's desk that holds
                // card Pai. Otherwise they create a new four-card group.
                if (type == ActionData.PAO || type == ActionData.TI || type == ActionData.SHUANGLONGQIANZHU)
                {
                    destinationCardGroup = FindDeskPengWeiGroupByCardId(resp.Pai, deskGrid.gameObject);

                    if (destinationCardGroup == null)
                    {
                        Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", deskGrid.gameObject, deskGrid.transform.InverseTransformPoint(objEffectPosition.transform.position));
                        destinationCardGroup = cardGroup.GetComponent<UITable>();


                        // A new group gets four Pai cards. For TI and SHUANGLONGQIANZHU all four
                        // are hidden and the first gets SetSPView, while PAO leaves all four
                        // face-up.
                        for (int i = 0; i < 4; i++)
                        {
                            Transform card = GameUtil.InstantiateFromPool("DeskCard", destinationCardGroup.gameObject, Vector3.zero);
                            card.GetComponent<DeskCardView>().SetCardView(resp.Playerid, resp.Pai);
                        }


                        DeskCardView[] deskCards = destinationCardGroup.GetComponentsInChildren<DeskCardView>();

                        if (GameUtil.IsShowLog) GameUtil.LogError("   Find Desk Card count : " + deskCards.Length);

                        if (resp.Cmdtype == ActionData.TI || resp.Cmdtype == ActionData.SHUANGLONGQIANZHU)
                        {
                            for (int i = 0; i < deskCards.Length; i++)
                            {
                                deskCards[i].SetHideCard();
                            }

                            deskCards[0].SetSPView();
                        }

                    }
                    else
                    {
                        // Adds one card to the existing group. TI and SHUANGLONGQIANZHU then hide
                        // every card and mark the first; PAO marks every card with SetSPView.
                        Transform card = GameUtil.InstantiateFromPool("DeskCard", destinationCardGroup.gameObject, Vector3.zero);
                        DeskCardView deskCard = card.GetComponent<DeskCardView>();
                        deskCard.SetCardView(resp.Playerid, resp.Pai);

                        DeskCardView[] deskCards = destinationCardGroup.GetComponentsInChildren<DeskCardView>();

                        if (GameUtil.IsShowLog) GameUtil.LogError("   Find Desk Card count : " + deskCards.Length);

                        if (resp.Cmdtype == ActionData.TI || resp.Cmdtype == ActionData.SHUANGLONGQIANZHU)
                        {
                            for (int i = 0; i < deskCards.Length; i++)
                            {
                                deskCards[i].SetHideCard();
                            }
                            deskCards[0].SetSPView();
                        }
                        else
                        {
                            for (int i = 0; i < deskCards.Length; i++)
                            {
                                deskCards[i].SetSPView();
                            }
                        }
                    }


                }
                else
                {
                    // PENG or WEI gives 3 cards, and any other type gives 4. For WEI every card
                    // after the first uses the black small sprite, so one card shows its face and
                    // two are black.
                    int num = (type == ActionData.PENG) || (type == ActionData.WEI) ? 3 : 4;
                    Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", deskGrid.gameObject, deskGrid.transform.InverseTransformPoint(objEffectPosition.transform.position));
                    destinationCardGroup = cardGroup.GetComponent<UITable>();

                    for (int i = 0; i < num; i++)
                    {
                        Transform card = GameUtil.InstantiateFromPool("DeskCard", destinationCardGroup.gameObject, Vector3.zero);
                        DeskCardView deskCard = card.GetComponent<DeskCardView>();
                        deskCard.SetCardView(resp.Playerid, resp.Pai);

                        if (type == ActionData.WEI || type == ActionData.TI || type == ActionData.SHUANGLONGQIANZHU)
                        {
                            if (i > 0)
                            {
                                deskCard.cardSP.spriteName = "card_black_small";
                            }
                        }

                    }
                }




                // Reached only by the non-CHI types. The CHI loop sets repositionNow on each of
                // its groups itself.
                destinationCardGroup.repositionNow = true;
            }
            TweenAlpha tweenAlpha = destinationCardGroup.gameObject.AddComponent<TweenAlpha>();
            tweenAlpha.from = 1;
            tweenAlpha.to = 1;
            tweenAlpha.delay = 0.3f;
            tweenAlpha.duration = 0.01f;
            tweenAlpha.PlayForward();
            tweenAlpha.SetOnFinished(() =>
            {
                destinationCardGroup.repositionNow = true;
                deskGrid.repositionNow = true;
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel otherPlayerChiPengTiPaoWei OnDealPaiComp");
            });
        }

        /// <summary>
        /// Returns the UITable on the parent of the first active DeskCardView under deskGroup whose
        /// CardID equals cardId. Inactive cards are not searched. With no match it returns null,
        /// and the callers then build a new group.
        /// </summary>
        private UITable FindDeskPengWeiGroupByCardId(int cardId, GameObject deskGroup)
        {
            DeskCardView[] allCardView = deskGroup.GetComponentsInChildren<DeskCardView>();

            for (int i = 0; i < allCardView.Length; i++)
                if (allCardView[i].CardID == cardId)
                {
                    return allCardView[i].gameObject.transform.parent.gameObject.GetComponent<UITable>();
                }

            return null;
        }

        /// <summary>
        /// HU uses HuActionEffect with 0 as its last argument, and every other type uses
        /// ActionEffect with 2.0. The sprite animation prefix comes from GetActionTypeStr; PENG,
        /// for example, plays frames prefixed "peng_", and types without a mapping get an empty
        /// prefix.
        /// </summary>
        private void EffectDealPai(int ctype, GameObject parent)
        {
            Transform trans = null;
            if (ctype == ActionData.HU)
            {
                trans = GameUtil.PlayEffect("HuActionEffect", parent, Vector3.zero, 0f);
            }
            else
            {
                trans = GameUtil.PlayEffect("ActionEffect", parent, Vector3.zero, 2.0f);
            }
            trans.localPosition = Vector3.zero;
            trans.GetComponent<UISpriteAnimation>().namePrefix = GetActionTypeStr(ctype);
            trans.GetComponent<UISpriteAnimation>().Play();
        }

        /// <summary>
        /// Spawns count coins under the PSD root. Each coin fades in and moves from one head sprite
        /// to the other in this panel's local space, and starts 0.1 s after the previous one: count
        /// 3 gives delays 0, 0.1 and 0.2. A null view, the same view on both sides, or a count of 0
        /// or less spawns nothing, and each arrival plays a sound.
        /// </summary>
        private void ShowCoinCollection(PlayerInfoView from, PlayerInfoView to, int count)
        {
            if (from == null || to == null)
                return;
            if (from == to)
                return;

            for (int i = 0; i < count; i++)
            {
                Transform coin = GameUtil.PlayEffect("Coin", this.psdUI.gameObject, 2, this.psdUI.gameObject.transform);
                TweenPosition tween = coin.GetComponent<TweenPosition>();
                TweenAlpha alpha = coin.GetComponent<TweenAlpha>();
                alpha.ResetToBeginning();
                tween.ResetToBeginning();

                alpha.from = 0;
                alpha.to = 1;
                alpha.PlayForward();
                tween.delay = i * 0.1f;
                tween.from = this.transform.InverseTransformPoint(from.spHead.transform.position);
                // Parks the coin at 10000 on every axis until its delayed position tween starts,
                // so it is not seen at its spawn point during the delay.
                coin.localPosition = Vector3.one * 10000;
                tween.to = this.transform.InverseTransformPoint(to.spHead.transform.position);
                tween.PlayForward();

                tween.SetOnFinished(() =>
                {
                    Singleton<SoundManager>.Instance.PlayAudioEffect("chips_to_table");
                });

            }

        }

        /// <summary>
        /// Maps an action type to the effect animation's frame prefix, for example TI to "ti_". Any
        /// type not listed returns the empty string.
        /// </summary>
        private string GetActionTypeStr(int ctype)
        {
            string result = string.Empty;
            if (ctype == ActionData.CHI)
            {
                result = "chi_";
            }
            else if (ctype == ActionData.PENG)
            {
                result = "peng_";
            }
            else if (ctype == ActionData.HU)
            {
                result = "hu_";
            }
            else if (ctype == ActionData.WEI)
            {
                result = "wei_";
            }
            else if (ctype == ActionData.TI)
            {
                result = "ti_";
            }
            else if (ctype == ActionData.PAO)
            {
                result = "pao_";
            }
            else if (ctype == ActionData.SHUANGLONGQIANZHU)
            {
                result = "shuanglong_";
            }
            else if (ctype == ActionData.PAOBEIDPAI)
            {
                result = "mingpao_";
            }
            return result;
        }

        /// <summary>
        /// True only between showActionView and the next playerAction or CancelAction. playerAction
        /// does nothing while it is false.
        /// </summary>
        private bool canAction = false;
        /// <summary>
        /// The most recent action offer. It is set by OnTipChiPengHuAction or restored from a
        /// reconnect's Chose, and read by showActionView and playerAction.
        /// </summary>
        private TipChiPengHuResponse actionResp;
        /// <summary>
        /// Non-null while a CHI option panel exists. Each clearing step destroys every
        /// ChiGroupSelectView under the panel and then sets this to null.
        /// </summary>
        private Transform objChiSelect;
        private void OnTipChiPengHuAction(params object[] args)
        {
            actionResp = args[0] as TipChiPengHuResponse;

            showActionView();
        }

        /// <summary>
        /// When hu is offered in a forced-hu room, only Hu is enabled. Hupai 3 and Chipai 5 in a
        /// forced room enable Hu alone; in a normal room they enable Hu, Guo and Chi. Without a hu
        /// offer, Guo is always enabled. Any open option panel is destroyed, and canAction is set
        /// to true last.
        /// </summary>
        private void showActionView()
        {
            objActionGroup.SetActive(true);
            if (actionResp.Hupai > 0)
            {
                btnHu.isEnabled = true;
                btnGuo.isEnabled = !Singleton<RoomManager>.Instance.RoomIsForceHu;
                btnChi.isEnabled = !Singleton<RoomManager>.Instance.RoomIsForceHu && actionResp.Chipai > 0;
                btnPeng.isEnabled = !Singleton<RoomManager>.Instance.RoomIsForceHu && actionResp.Pengpai > 0;
            }
            else
            {
                btnGuo.isEnabled = true;
                btnHu.isEnabled = actionResp.Hupai > 0;
                btnChi.isEnabled = actionResp.Chipai > 0;
                btnPeng.isEnabled = actionResp.Pengpai > 0;
            }

            if (objChiSelect != null)
            {
                var deleteChiSelect = this.gameObject.GetComponentsInChildren<ChiGroupSelectView>();
                for (int i = deleteChiSelect.Length - 1; i >= 0; i--)
                    Destroy(deleteChiSelect[i].gameObject);
                objChiSelect = null;

            }
            btnCancelSelectChi.gameObject.SetActive(false);

            canAction = true;
        }

        /// <summary>
        /// Replaces any open option panel with a new pooled ChiSelectPanel; the panel's callback
        /// returns to the action bar through showActionView. canAction is already false and the bar
        /// hidden, so the action buttons stay inert until then.
        /// </summary>
        private void ShowChiSelect(RepeatedField<global::ChiOne> chipailist, int pai)
        {
            btnCancelSelectChi.gameObject.SetActive(true);
            //delete old begin
            if (objChiSelect != null)
            {
                var deleteChiSelect = this.gameObject.GetComponentsInChildren<ChiGroupSelectView>();
                for (int i = deleteChiSelect.Length - 1; i >= 0; i--)
                    Destroy(deleteChiSelect[i].gameObject);
                objChiSelect = null;
            }

            //delete old end
            objChiSelect = GameUtil.InstantiateFromPool("ChiSelectPanel", chiSelectTable.gameObject, Vector3.zero);
            objChiSelect.GetComponent<ChiGroupSelectView>().SetData(0, chipailist, pai, () =>
            {
                showActionView();
            });
            chiSelectTable.repositionNow = true;
        }

        /// <summary>
        /// Messages are '$'-separated, and one without '$' is ignored. The checks run in order. A
        /// message containing "GPS" records another player's coordinates from fields 1 and 2. One
        /// containing "voice" downloads file field 1 for other players and adds it to the history.
        /// Anything else carries the gender in field 1 and the button name in field 2.
        /// </summary>
        private void OnRoomTalkResponse(params object[] args)
        {
            var response = args[1] as TalkResponse;

            Int64 playerid = response.Playid;
            if (GameUtil.IsShowLog) GameUtil.LogError(response.Content);
            if (response.Content.IndexOf("$") < 0)
            {
                return;
            }
            if (response.Content.IndexOf("GPS") >= 0)
            {
                var contents = response.Content.Split('$');
                if (Singleton<PlayerManager>.Instance.PlayerID != playerid)
                {
                    LocationDistanceUtil.AddPlayerGPSData(playerid, float.Parse(contents[1]), float.Parse(contents[2]));
                }
                return;
            }

            if (response.Content.IndexOf("voice") >= 0)
            {
                if (playerid == Singleton<PlayerManager>.Instance.PlayerID)
                    return;

                var contents = response.Content.Split('$');
                Singleton<GCloudChatManager>.Instance.DownloadFile(contents[1]);
                Singleton<GCloudChatManager>.Instance.historyVoiceList.Add(VoiceData.Create(playerid, string.Empty, 0, contents[1]));
                return;
            }

            var content = response.Content.Split('$');

            string teststr = content[2];

            // A name without "btnTalk" is a face: "btnbiaoqing_4" becomes the sprite
            // "btnbiaoqing_4@button" on the sender's seat button and is reset after 4 seconds.
            // resetFaceTalk first cancels a running reset timer, and faceDelay keeps only the
            // newest one.
            if (teststr.Contains("btnTalk") == false)
            {
                resetFaceTalk();
                if (Singleton<RoomManager>.Instance.IsMyPlayer(playerid))
                {
                    btnPlayer0Info.normalSprite = teststr + "@button";

                    faceDelay = DelayController.Delay(this.btnPlayer0Info.gameObject, obj =>
                    {
                        btnPlayer0Info.normalSprite = "btnbiaoqing_0@button";
                    }, 4);
                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(playerid))
                {
                    btnPlayer1Info.normalSprite = teststr + "@button";

                    faceDelay = DelayController.Delay(this.btnPlayer1Info.gameObject, obj =>
                    {
                        btnPlayer1Info.normalSprite = "btnbiaoqing_0@button";
                    }, 4);
                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(playerid))
                {
                    btnPlayer2Info.normalSprite = teststr + "@button";

                    faceDelay = DelayController.Delay(this.btnPlayer2Info.gameObject, obj =>
                    {
                        btnPlayer2Info.normalSprite = "btnbiaoqing_0@button";
                    }, 4);
                }
            }
            else
            {
                // For a phrase, the last character of the name selects the clip: "btnTalk3" gives
                // "3". The special flag comes from the local IsTalkPTOpen, not from field 0. The
                // sender then gets a 2-second talk bubble.
                string nc = teststr.Substring(teststr.Length - 1);
                bool teshu = Singleton<SoundManager>.Instance.IsTalkPTOpen();
                string gender = content[1];
                Singleton<SoundManager>.Instance.PlayAudioGameTalk(nc, teshu, gender);

                //emitter to show talk bubble

                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.LOCAL_ACTION_TALK_BUBBLE.ToString(), playerid, 2);
            }






        }

        private void OnChangeBGAction(params object[] args)
        {
            showBG();
        }

        //最后一张牌服务器反馈
        private void OnLastFaPaiComp(params object[] args)
        {
            // GetBlankPlayerInfo must return a player here, because its Gender is read for the
            // sound. The raw Laspai code is passed to PlayAudioCard.
            var resp = args[0] as FaPaiResponse;

            PlayerInfo blankPlayerInfo = Singleton<RoomManager>.Instance.GetBlankPlayerInfo();

            if (GameUtil.IsShowLog) GameUtil.LogError("OnLastFaPaiComp blankPlayerInfo: " + blankPlayerInfo);

            Transform trans = GameUtil.InstantiateFromPool("GetCard", objDeck, Vector3.zero);
            GameObject gotCardObj = trans.gameObject;
            gotCardTweenPos = trans.gameObject.GetComponent<TweenPosition>();
            GetCardView gotCard = trans.GetComponent<GetCardView>();
            Singleton<SoundManager>.Instance.PlayAudioCard(resp.Laspai, blankPlayerInfo.Gender);

            // Codes above 100 use the "b_" sprite set with 100 subtracted, and other codes use the
            // "s_" set. 105 gives "b_fp_card5", and 7 gives "s_fp_card7".
            int cardId = (resp.Laspai > 100) ? resp.Laspai - 100 : resp.Laspai;
            gotCard.cardSP.spriteName = (resp.Laspai > 100) ? "b_fp_card" + cardId : "s_fp_card" + cardId;


            // For the local player the card drops from (30, 0) to (30, -156) and stays upright.
            // For the other seats it is rotated 90 degrees and only "to" is set, so it starts from
            // the tween's existing from value.
            if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyPlayerInfo)
            {
                gotCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                gotCardTweenPos.from = new Vector3(30, 0, 0);
                gotCardTweenPos.to = new Vector3(30, -156, 0);


            }
            else if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyNextPlayerInfo)
            {
                gotCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90f));
                gotCardTweenPos.to = new Vector3(229, 0, 0);
            }
            else if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyPrePlayerInfo)
            {
                gotCardObj.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90f));
                gotCardTweenPos.to = new Vector3(-181, 0, 0);
            }
            else
            {
                if (GameUtil.IsShowLog) GameUtil.LogError("Error: OnLastFaPaiComp no playerinfo find!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! " + blankPlayerInfo);
            }

            // If the blank player matches none of the three seats, this callback only turns the
            // light off; nothing else happens and no ACTION_OVER is dispatched.
            gotCardTweenPos.SetOnFinished(() =>
            {
                gotCard.cardLight.SetActive(false);

                if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyPlayerInfo)
                {
                    UIGrid grid = null;
                    // The real hand card is created now but kept hidden until the flying copy's
                    // fade ends, so only one of them is visible at a time.
                    Transform lastCardTrans = Singleton<ShuffleCardController>.Instance.AddLastCard(resp.Laspai, out grid);

                    lastCardTrans.gameObject.SetActive(false);

                    TweenAlpha tweenAlpha = gotCardObj.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 1;
                    tweenAlpha.to = 0;
                    // The card rests for 1.8 s, then fades over 0.35 s while moving over 0.4 s to
                    // 13 units above its hand slot.
                    tweenAlpha.delay = 1.8f;
                    tweenAlpha.duration = 0.35f;
                    tweenAlpha.PlayForward();

                    TweenPosition tween = gotCardObj.AddComponent<TweenPosition>();
                    tween.from = gotCard.transform.localPosition;
                    tween.to = gotCard.transform.parent.InverseTransformPoint(lastCardTrans.position) + Vector3.up * 13;
                    tween.delay = 1.8f;
                    tween.duration = 0.4f;
                    tween.PlayForward();



                    // When the fade ends, the real card appears and the controller rearranges that
                    // grid. ACTION_OVER follows 0.1 s later, and the flying copy is destroyed.
                    tweenAlpha.SetOnFinished(() =>
                    {
                        lastCardTrans.gameObject.SetActive(true);
                        Singleton<ShuffleCardController>.Instance.LastArrange(lastCardTrans, grid);

                        DelayController.Delay(Engine.Instance.gameObject, obj =>
                        {
                            EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnFaPaiComp");
                        }, 0.1f);

                        Destroy(trans.gameObject);

                    });


                }
                else if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyNextPlayerInfo)
                {
                    OnOtherLastPaiShowed(gotCardObj, gotCard.gameObject, 1);
                }
                else if (blankPlayerInfo == Singleton<RoomManager>.Instance.MyPrePlayerInfo)
                {
                    OnOtherLastPaiShowed(gotCardObj, gotCard.gameObject, 2);
                }

            });

            gotCardObj.SetActive(true);
        }

        /// <summary>
        /// index is the playerViewDict key: 1 for the next seat and 2 for the previous one. After
        /// 1.8 s the card turns upright, fades and moves to 40 units right of that seat view, all
        /// over 0.7 s. The position tween's finish dispatches ACTION_OVER and destroys the card.
        /// </summary>
        private void OnOtherLastPaiShowed(GameObject gotCardObj, GameObject gotCard, int index)
        {
            TweenRotation tweenRot = gotCardObj.AddComponent<TweenRotation>();
            tweenRot.to = new Vector3(0, 0, 0);
            tweenRot.delay = 1.8f;
            tweenRot.duration = 0.7f;
            tweenRot.PlayForward();

            TweenAlpha tweenAlpha = gotCardObj.AddComponent<TweenAlpha>();
            tweenAlpha.from = 1;
            tweenAlpha.to = 0;
            tweenAlpha.delay = 1.8f;
            tweenAlpha.duration = 0.7f;
            tweenAlpha.PlayForward();


            TweenPosition tween = gotCardObj.AddComponent<TweenPosition>();
            tween.from = gotCard.transform.localPosition;
            tween.to = gotCard.transform.parent.InverseTransformPoint(playerViewDict[index].transform.position) + Vector3.right * 40f;
            tween.delay = 1.8f;
            tween.duration = 0.7f;
            tween.PlayForward();

            tween.SetOnFinished(() =>
            {
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnFaPaiComp");
                Destroy(gotCardObj);
            });
        }

        /// <summary>
        /// Rebuilds the local hand. Every HandCardView under the panel is destroyed,
        /// CardArranger.Sort splits hadpais into columns, and column i is pooled into
        /// cardGroups[i], so there must be at least as many groups as columns. An empty list only
        /// destroys the old cards. SortGroupByPosition runs both before and after the groups are
        /// filled.
        /// </summary>
        private void RecoveryHandCards(RepeatedField<int> hadpais, GameObject handRoot)
        {
            HandCardView[] oldHandCards = this.gameObject.GetComponentsInChildren<HandCardView>();

            if (hadpais.Count > 0)
            {
                //delete old 
                if (oldHandCards.Length > 0)
                {
                    for (int i = oldHandCards.Length - 1; i >= 0; i--)
                        Destroy(oldHandCards[i].gameObject);
                }
                Singleton<ShuffleCardController>.Instance.SortGroupByPosition();

                List<int[]> handList = Singleton<CardArranger>.Instance.Sort(hadpais);

                for (int i = 0; i < handList.Count; i++)
                {
                    for (int j = 0; j < handList[i].Length; j++)
                    {
                        Transform card = GameUtil.InstantiateFromPool("HandCard", Singleton<ShuffleCardController>.Instance.cardGroups[i].cardGrid.gameObject, Vector3.zero);
                        HandCardView cardView = card.GetComponent<HandCardView>();
                        cardView.SetCardView(Singleton<RoomManager>.Instance.MyPlayerId, handList[i][j]);
                    }

                    Singleton<ShuffleCardController>.Instance.cardGroups[i].cardGrid.repositionNow = true;
                }
                Singleton<ShuffleCardController>.Instance.SortGroupByPosition();
            }
            else
            {
                for (int i = oldHandCards.Length - 1; i >= 0; i--)
                    Destroy(oldHandCards[i].gameObject);
            }

        }

        /// <summary>
        /// Adds one TrashCard per id, in list order, then relays out the grid once.
        /// </summary>
        private void RecoveryTrashCards(Int64 playerId, RepeatedField<int> guopais, UITable trashGrid)
        {
            for (int i = 0; i < guopais.Count; i++)
            {
                Transform card = GameUtil.InstantiateFromPool("TrashCard", trashGrid.gameObject, Vector3.zero);
                TrashCardView cardView = card.GetComponent<TrashCardView>();
                cardView.SetCardView(playerId, guopais[i]);
            }

            trashGrid.repositionNow = true;
        }

        /// <summary>
        /// Creates one desk group per entry. The first card of each group shows its face, and in
        /// WEI or TI groups (by Index) the later cards use the black small sprite; a three-card WEI
        /// shows one face and two black cards.
        /// </summary>
        private void RecoveryDeskCards(Int64 playerId, RepeatedField<BalancePaiOne> pailist, UITable deskGrid)
        {
            for (int i = 0; i < pailist.Count; i++)
            {
                Transform cardGroup = GameUtil.InstantiateFromPool("DeskGroupTable", deskGrid.gameObject, Vector3.zero);
                for (int j = 0; j < pailist[i].Pais.Count; j++)
                {

                    Transform card = GameUtil.InstantiateFromPool("DeskCard", cardGroup.gameObject, Vector3.zero);
                    DeskCardView cardView = card.GetComponent<DeskCardView>();
                    cardView.SetCardView(playerId, pailist[i].Pais[j]);

                    if (j != 0)
                    {
                        if (pailist[i].Index == ActionData.WEI || pailist[i].Index == ActionData.TI)
                        {
                            cardView.cardSP.spriteName = "card_black_small";
                        }
                    }
                }
                cardGroup.GetComponent<UITable>().repositionNow = true;
            }
            deskGrid.repositionNow = true;
        }

        //断线重连
        private void OnReOnlineResponse(params object[] args)
        {

            //for talking data

            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("roomId", Singleton<RoomManager>.Instance.RoomID);
            TalkingDataGA.OnEvent("ReOnline", dict);

            // Rebuilds the whole table after a reconnect. The controller and the desk are cleared
            // first, so the restored cards do not stack on top of old ones.
            Singleton<ShuffleCardController>.Instance.Clean();

            ResetViewAndDesk();


            var response = args[0] as ReOnlineResponse;


            // 房间信息
            Singleton<RoomManager>.Instance.UpdateRoomInfo(response.Room);

            for (int i = 0; i < response.Pais.Count; i++)
            {
                PlayPaiBO playerCardGroup = response.Pais[i];


                if (Singleton<RoomManager>.Instance.IsMyPlayer(playerCardGroup.Playerid))
                {
                    PlayerInfo info = Singleton<RoomManager>.Instance.GetBlankPlayerInfo();


                    // If a last card is pending and the local player is the blank player, that
                    // card is appended to the hand list before the rebuild, so it appears in the
                    // hand.
                    if (response.Room.Lastpai > 0 && info.Playerid == playerCardGroup.Playerid)
                    {
                        playerCardGroup.Hadpais.Add(response.Room.Lastpai);
                    }

                    RecoveryHandCards(playerCardGroup.Hadpais, Singleton<ShuffleCardController>.Instance.handRoot);
                    RecoveryTrashCards(playerCardGroup.Playerid, playerCardGroup.Guopais, Singleton<ShuffleCardController>.Instance.myTrashGrid);
                    RecoveryDeskCards(playerCardGroup.Playerid, playerCardGroup.Pailist, myDeskGrid);
                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(playerCardGroup.Playerid))
                {

                    RecoveryTrashCards(playerCardGroup.Playerid, playerCardGroup.Guopais, Singleton<ShuffleCardController>.Instance.nextTrashGrid);
                    RecoveryDeskCards(playerCardGroup.Playerid, playerCardGroup.Pailist, nextDeskGrid);
                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(playerCardGroup.Playerid))
                {

                    RecoveryTrashCards(playerCardGroup.Playerid, playerCardGroup.Guopais, Singleton<ShuffleCardController>.Instance.preTrashGrid);
                    RecoveryDeskCards(playerCardGroup.Playerid, playerCardGroup.Pailist, preDeskGrid);
                }
            }


            playerViewDict[0].updateGameInfo(GetPlayerInfo(0, response.Players));
            playerViewDict[1].updateGameInfo(GetPlayerInfo(1, response.Players));
            playerViewDict[2].updateGameInfo(GetPlayerInfo(2, response.Players));


            // Needs no hideAllOffline here, because ResetViewAndDesk above has already hidden both
            // markers. Only Offon == 2 shows a marker again.
            for (int i = 0; i < response.Players.Count; i++)
            {
                if (Singleton<RoomManager>.Instance.IsMyPlayer(response.Players[i].Playerid))
                {
                    continue;
                }
                else if (Singleton<RoomManager>.Instance.IsNextPlayer(response.Players[i].Playerid))
                {
                    objPlayer1Offline.SetActive(response.Players[i].Offon == 2);
                }
                else if (Singleton<RoomManager>.Instance.IsPrePlayer(response.Players[i].Playerid))
                {
                    objPlayer2Offline.SetActive(response.Players[i].Offon == 2);
                }
            }

            // Showing the deck and relaying out the three desk grids wait 0.1 s. ACTION_OVER below
            // waits 0.2 s, so it fires after these delayed steps.
            DelayController.Delay(this.gameObject, obj =>
            {
                showDeck(true);
            }, 0.1f);

            DelayController.Delay(this.myDeskGrid.gameObject, obj =>
            {
                myDeskGrid.repositionNow = true;
            }, 0.1f);


            DelayController.Delay(this.nextDeskGrid.gameObject, obj =>
            {
                nextDeskGrid.repositionNow = true;
            }, 0.1f);

            DelayController.Delay(this.preDeskGrid.gameObject, obj =>
            {
                preDeskGrid.repositionNow = true;
            }, 0.1f);




            // A pending offer is restored. The card to flip is Chipai if set, else Pengpai, else
            // Hupai, else 0; Chipai 0 and Pengpai 7 give 7. The action bar is then shown for that
            // offer.
            actionResp = response.Chose;
            if (actionResp != null)
            {
                //补翻牌
                var cardId = actionResp.Chipai > 0 ? actionResp.Chipai : (actionResp.Pengpai > 0 ? actionResp.Pengpai : (actionResp.Hupai > 0 ? actionResp.Hupai : 0));
                Singleton<GameManager>.Instance.ActionFanPai(actionResp.Playid, cardId);

                showActionView();
            }

            Singleton<GameManager>.Instance.curChuPaiPlayerId = response.Room.Actplayer;
            // The drag tip appears only when the room's acting player is the local player.
            dragTipGroup.SetActive(response.Room.Actplayer == Singleton<PlayerManager>.Instance.PlayerID);


            Singleton<GameManager>.Instance.curRoundCount = response.Room.Roomnum;
            txtRound.text = "局数：" + Singleton<GameManager>.Instance.curRoundCount + "/" + Singleton<RoomManager>.Instance.RoomRound;
            UpdateArrow(response.Room.Arrowplayer);
            hideAllReady();
            txtDeckCount.text = response.Room.Leftpai.ToString();

            // Uses the same sizing as OnFanPaiComp: 22 + Leftpai / 2, and the sprite is hidden at
            // 0.
            spDeckCard.height = 32 - (10 - response.Room.Leftpai / 2);

            if (response.Room.Leftpai == 0)
                spDeckCard.gameObject.SetActive(false);

            DelayController.Delay(Engine.Instance.gameObject, obj =>
            {
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, "UIGamePanel OnReOnlineResponse");
            }, 0.2f);


        }

        private void OnJoinComp(params object[] args)
        {
            // Needed because the listeners are registered before OnPSDUICreated adds the seat
            // views; without this check, the lookups would throw when the event arrives before the
            // views exist.
            if (playerViewDict.Count > 0)
            {
                playerViewDict[0].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(0));
                playerViewDict[1].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(1));
                playerViewDict[2].SetInfo(Singleton<RoomManager>.Instance.GetPlayerInfoBySeat(2));

                // The deck arrow and count show only with three or more players. With fewer,
                // showDeck(false) shows the invite button or the quick tip instead.
                showDeck(Singleton<RoomManager>.Instance.PlayerCount >= 3);
            }

        }

        private void OnLeaveRoomComp(params object[] args)
        {
            // Leaving the room clears all three seat views and the desk. OnResetGame does not read
            // its args, so none are passed.
            OnResetGame();
        }

        /// <summary>
        /// Closes every piece of action choice UI and the drag tip, and destroys all CHI option
        /// panels. canAction becomes false, so late clicks on the action buttons are ignored.
        /// </summary>
        private void CancelAction()
        {
            canAction = false;
            hideActionGroup();
            btnCancelSelectChi.gameObject.SetActive(false);
            dragTipGroup.gameObject.SetActive(false);

            //delete old begin
            var deleteChiSelect = this.gameObject.GetComponentsInChildren<ChiGroupSelectView>();
            for (int i = deleteChiSelect.Length - 1; i >= 0; i--)
                Destroy(deleteChiSelect[i].gameObject);
            objChiSelect = null;
            //delete old end
        }

        private void hideActionGroup()
        {
            btnHu.isEnabled = false;
            btnGuo.isEnabled = false;
            btnChi.isEnabled = false;
            btnPeng.isEnabled = false;
            objActionGroup.SetActive(false);
        }

        private void hideAllOffline()
        {
            objPlayer1Offline.SetActive(false);
            objPlayer2Offline.SetActive(false);
        }

        private void hideAllTalkBubble()
        {
            objPlayer0TalkBubble.SetActive(false);
            objPlayer1TalkBubble.SetActive(false);
            objPlayer2TalkBubble.SetActive(false);
        }

        private void hideAllReady()
        {
            objPlayer0Ready.SetActive(false);
            objPlayer1Ready.SetActive(false);
            objPlayer2Ready.SetActive(false);
        }

        /// <summary>
        /// The latest face-icon reset timer. Destroying it in resetFaceTalk stops that reset and
        /// puts all three buttons back to the default sprite at once. When it is null, nothing
        /// changes.
        /// </summary>
        DelayController faceDelay;
        private void resetFaceTalk()
        {
            if (faceDelay != null)
            {
                UnityEngine.Object.Destroy(faceDelay);
                btnPlayer0Info.normalSprite = "btnbiaoqing_0@button";
                btnPlayer1Info.normalSprite = "btnbiaoqing_0@button";
                btnPlayer2Info.normalSprite = "btnbiaoqing_0@button";
            }
        }

        private void cleanEffect()
        {
            // Destroys the active action effect objects that EffectDealPai spawned under the
            // panel.
            var deskCards = this.gameObject.GetComponentsInChildren<ActionEffectView>();
            if (deskCards.Length > 0)
            {
                for (int i = deskCards.Length - 1; i >= 0; i--)
                    Destroy(deskCards[i].gameObject);
            }
        }

        /// <summary>
        /// Used both for BalanceAll and for leaving the room. All three seat views get null info
        /// before the ready markers and the desk are cleared.
        /// </summary>
        private void OnResetGame(params object[] args)
        {
            playerViewDict[0].SetInfo(null);
            playerViewDict[1].SetInfo(null);
            playerViewDict[2].SetInfo(null);

            hideAllReady();
            ResetViewAndDesk();
        }

        /// <summary>
        /// Stored by OnRestartMatch and handed to the result window when btnShowResult is clicked.
        /// </summary>
        BalanceOneResponse resultResp;

        //开局服务器反馈
        private void OnRestartMatch(params object[] args)
        {
            // Only the view is reset, not the desk, so the melds stay on the table next to the
            // revealed leftover deck and opponent hands. The result window waits for
            // btnShowResult.
            ResetView();

            resultResp = args[0] as BalanceOneResponse;

            showPlayerResultCard();

            btnShowResult.gameObject.SetActive(true);

        }

        private void ResetViewAndDesk()
        {
            ResetView();
            resetDesk();
            cleanEffect();
        }

        /// <summary>
        /// Leftover deck cards go into deckResultGrid in order. An opponent's hand is matched by
        /// comparing that player's Seat with item.Index. Each sorted column becomes four slots,
        /// filled from j = 3 down to 0 with -1 where no card exists; the column {a, b} gives -1,
        /// -1, b, a. An entry matching neither opponent's seat is skipped.
        /// </summary>
        private void showPlayerResultCard()
        {
            for (int i = 0; i < resultResp.Leftpais.Count; i++)
            {
                Transform card = GameUtil.InstantiateFromPool("DeskCard", deckResultGrid.gameObject.gameObject, Vector3.zero);
                card.GetComponent<DeskCardView>().SetCardView(0, resultResp.Leftpais[i]);
                card.name = "card" + i;
            }

            for (int i = 0; i < resultResp.Handpais.Count; i++)
            {
                BalancePaiOne item = resultResp.Handpais[i];
                if (Singleton<RoomManager>.Instance.MyNextPlayerInfo.Seat == item.Index)
                {
                    List<int[]> handList = Singleton<CardArranger>.Instance.Sort(item.Pais);

                    for (int i1 = 0; i1 < handList.Count; i1++)
                    {
                        for (int j = 3; j >= 0; j--)
                        {
                            Transform card = GameUtil.InstantiateFromPool("DeskCard", nextResultGrid.gameObject.gameObject, Vector3.zero);
                            if (handList[i1].Length > j)
                                card.GetComponent<DeskCardView>().SetCardView(0, handList[i1][j]);
                            else
                                card.GetComponent<DeskCardView>().SetCardView(0, -1);
                            card.name = "card" + (i1 + j);
                        }
                    }
                }
                else if (Singleton<RoomManager>.Instance.MyPrePlayerInfo.Seat == item.Index)
                {
                    List<int[]> handList = Singleton<CardArranger>.Instance.Sort(item.Pais);

                    for (int i1 = 0; i1 < handList.Count; i1++)
                    {
                        for (int j = 3; j >= 0; j--)
                        {
                            Transform card = GameUtil.InstantiateFromPool("DeskCard", preResultGrid.gameObject.gameObject, Vector3.zero);
                            if (handList[i1].Length > j)
                                card.GetComponent<DeskCardView>().SetCardView(0, handList[i1][j]);
                            else
                                card.GetComponent<DeskCardView>().SetCardView(0, -1);
                            card.name = "card" + (i1 + j);
                        }
                    }
                }
            }

            deckResultGrid.repositionNow = true;
            nextResultGrid.repositionNow = true;
            preResultGrid.repositionNow = true;
        }

        private List<int[]> LimitIn7Row(List<int[]> resultList)
        {
            if (resultList.Count <= 7)
                return resultList;

            List<int> leftArry = new List<int>();
            List<int[]> result = new List<int[]>();

            for (int i = resultList.Count - 1; i >= 0; i--)
            {
                if (i > 7)
                {
                    for (int j = 0; j < resultList[i].Length; j++)
                    {
                        leftArry.Add(resultList[i][j]);
                    }
                }
                else
                {
                    result.Add(resultList[i]);
                }
            }
            result.Reverse();
            int r_maxi = result.Count - 1;
            for (int i = result.Count - 1; i >= 0; i--)
            {
                while (result[i].Length < 4)
                {
                    List<int> arry = new List<int>(result[i]);
                    if (leftArry.Count > 0)
                    {
                        arry.Add(leftArry[0]);
                        leftArry.RemoveAt(0);
                    }
                    else
                    {
                        arry.Add(-1);
                    }

                    result[i] = arry.ToArray();

                }
            }

            return result;
        }

        /// <summary>
        /// Clears the transient UI: the action choice, offline markers, face icons, talk bubbles
        /// and the result button. The cards themselves stay in place.
        /// </summary>
        private void ResetView()
        {
            CancelAction();
            hideAllOffline();
            resetFaceTalk();
            hideAllTalkBubble();
            hideActionGroup();
            btnShowResult.gameObject.SetActive(false);
        }

        private void OnClickedbtnShowResult(GameObject go)
        {
            // The desk is cleared only now, when the player opens the result window with the
            // stored resultResp.
            btnShowResult.gameObject.SetActive(false);

            resetDesk();
            cleanEffect();

            var contextData = new ShowWindowData();
            var windowContextData = new WindowContextData_BalanceOne();
            windowContextData.resp = resultResp;
            contextData.contextData = windowContextData;

            UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MatchResult, contextData);
        }

        /// <summary>
        /// Passing includeInactive true means hidden views are destroyed too, such as hand cards
        /// hidden by a local CHI or a last card still hiding in the hand. Every desk card, desk
        /// group, trash card, hand card and flying card view under the panel is removed.
        /// </summary>
        private void resetDesk()
        {
            dragTipGroup.gameObject.SetActive(false);
            txtDeckCount.text = string.Empty;

            DeskCardView[] deskCardView = this.gameObject.GetComponentsInChildren<DeskCardView>(true);
            if (deskCardView.Length > 0)
            {
                for (int i = deskCardView.Length - 1; i >= 0; i--)
                    GameObject.Destroy(deskCardView[i].gameObject);
            }

            DeskGroupView[] deskGroupView = this.gameObject.GetComponentsInChildren<DeskGroupView>(true);
            if (deskGroupView.Length > 0)
            {
                for (int i = deskGroupView.Length - 1; i >= 0; i--)
                    GameObject.Destroy(deskGroupView[i].gameObject);
            }

            TrashCardView[] trashCardView = this.gameObject.GetComponentsInChildren<TrashCardView>(true);
            if (trashCardView.Length > 0)
            {
                for (int i = trashCardView.Length - 1; i >= 0; i--)
                    GameObject.Destroy(trashCardView[i].gameObject);
            }

            HandCardView[] handCardView = this.gameObject.GetComponentsInChildren<HandCardView>(true);
            if (handCardView.Length > 0)
            {
                for (int i = handCardView.Length - 1; i >= 0; i--)
                    GameObject.Destroy(handCardView[i].gameObject);
            }

            GetCardView[] getCardView = this.gameObject.GetComponentsInChildren<GetCardView>(true);
            if (getCardView.Length > 0)
            {
                for (int i = getCardView.Length - 1; i >= 0; i--)
                    GameObject.Destroy(getCardView[i].gameObject);
            }
        }

        /// <summary>
        /// An in-place bubble sort, ascending by default and descending when isReverse is true.
        /// Equal values keep their order. It takes O(n²) steps, and 0 or 1 items are left
        /// unchanged.
        /// </summary>
        public void CardsBubbleSort(RepeatedField<int> arry, bool isReverse = false)
        {

            for (int i = 0; i < arry.Count; i++)
            {
                for (int j = 0; j < arry.Count - 1 - i; j++)
                {
                    if (!isReverse)
                    {
                        if (arry[j] > arry[j + 1])
                        {
                            int temp = arry[j + 1];
                            arry[j + 1] = arry[j];
                            arry[j] = temp;
                        }
                    }
                    else
                    {
                        if (arry[j] < arry[j + 1])
                        {
                            int temp = arry[j + 1];
                            arry[j + 1] = arry[j];
                            arry[j] = temp;
                        }
                    }
                }
            }

        }
        #endregion
    }
}
