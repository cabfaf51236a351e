/*
 * Shows the single-round results. InitWindowOnAwake points a PrefabCreator at the round-result
 * prefab, and OnPSDUICreated then adds CountEndView, hides its head-group row, wires OK, loads the
 * card atlas and finds the player and deck grids. Each ShowWindow destroys the rows and deck cards
 * built last time and takes a BalanceOneResponse from the context or a stored file. It orders the
 * balances with hu players first, then fills the hu card, the totals of the first ordered player,
 * the remaining deck cards, and one pooled row of card groups per player. showHuPai and
 * setCardView name card sprites from card ids by the same rule.
 */
using Core.Src.Manager;
using Google.Protobuf.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TinyFrameWork
{
    /// <summary>
    /// 小结算界面
    /// </summary>
    public class CountEndWindow : UIBaseWindow
    {

        private PrefabCreator psdUI;
        private CountEndView psdView;
        private UIGrid gridPlayerGroup;
        private UIGrid gridDeckGroup;
        private UIAtlas cardAtlas;
        private BalanceOneResponse respData;

        /// <summary>
        /// Holds the rows built by showPlayerCardView; reset destroys each of them and empties the
        /// list before the next showing.
        /// </summary>
        private List<GameObject> headGroupList = new List<GameObject>();


        /// <summary>
        /// Holds the balances as reordered by SortBalanceList; it is rebuilt on every ShowWindow.
        /// </summary>
        private List<BalanceOneBO> playerBalanceDataList = new List<BalanceOneBO>();


        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_CountEnd;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/CountEnd.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<CountEndView>();
            // Hides the head group that comes with the prefab; the visible rows come from the
            // pool.
            psdView.objheadgroupinfoInfo.gameObject.SetActive(false);


            psdView.btnOKClicked = (obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_CountEnd);
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, new object[] { "CountEndWindow SendGameReady" });

                // A ready request is sent only while rounds remain: with curRoundCount 8 and
                // RoomRound 8 none is sent, and with 3 and 8 one is.
                if (Singleton<GameManager>.Instance.curRoundCount < Singleton<RoomManager>.Instance.RoomRound)
                    Singleton<RoomManager>.Instance.SendGameReady();
            };

            // Resources.Load returns null if no UIAtlas is at that path; every card sprite in this
            // window is given this atlas.
            cardAtlas = Resources.Load("UI/Atlas/Card/CardAtlas", typeof(UIAtlas)) as UIAtlas;
            gridPlayerGroup = GameUtility.FindDeepChild<UIGrid>(gameObject, "playerGroup");
            gridDeckGroup = GameUtility.FindDeepChild<UIGrid>(gameObject, "cardDeckGroup");

        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            reset();

            var data = contextData as WindowContextData_BalanceOne;

            if (data != null)
            {
                respData = data.resp;
            }
            else
            {
                // Without a WindowContextData_BalanceOne context, the response is parsed from a
                // stored protobuf file under persistentDataPath. File.ReadAllBytes throws if that
                // file is absent.
                respData = BalanceOneResponse.Parser.ParseFrom(File.ReadAllBytes(Application.persistentDataPath + @"/result-307.txt"));
            }


            if (GameUtil.IsShowLog)
                GameUtil.LogError(respData);

            updateTotalInfo();
        }


        /// <summary>
        /// 界面重置
        /// </summary>
        void reset()
        {
            if (GameUtil.IsShowLog)
                GameUtil.LogError("-----Destroy-----headGroupList-----Count------>  " + headGroupList.Count);

            for (int i = 0; i < headGroupList.Count; i++)
            {
                if (GameUtil.IsShowLog)
                    GameUtil.LogError("-----Destroy-------->  " + headGroupList[i]);

                // Destroy is deferred to the end of the frame, so the old rows still exist while
                // the new ones are built in the same call.
                GameObject.Destroy(headGroupList[i]);
            }
            headGroupList.Clear();

            // This overload returns only active TrashCardView objects, so an inactive card is left
            // in place.
            TrashCardView[] temp = gameObject.GetComponentsInChildren<TrashCardView>();

            for (int i = temp.Length - 1; i >= 0; i--)
            {
                GameObject.Destroy(temp[i].gameObject);
            }
            temp = null;

        }

        /// <summary>
        /// 更新界面
        /// </summary>
        void updateTotalInfo()
        {
            // This call must come first: showResultStatics reads playerBalanceDataList[0], which
            // needs at least one balance entry.
            SortBalanceList();

            showHuPai();
            //显示结算数据
            showResultStatics(playerBalanceDataList[0]);
            //显示底牌
            showDeckCards();
            //显示所有玩家牌组
            showPlayersCardsGroup();
        }

        void showHuPai()
        {
            // With Hupai 0 the victory layer shows "6"; otherwise it shows Rednum.
            psdView.inputVictory.text = respData.Hupai == 0 ? "6":respData.Rednum.ToString();
            psdView.spHuCard.atlas = cardAtlas;
            // Ids above 100 lose 100 and use the b_ prefix: 105 gives b_fp_card5, while 7 gives
            // s_fp_card7.
            int val = respData.Hupai > 100 ? respData.Hupai - 100 : respData.Hupai;
            psdView.spHuCard.spriteName = respData.Hupai > 100 ? "b_fp_card" + val : "s_fp_card" + val;

            // The hu card's parent group is shown only when Hupai is above zero.
            psdView.spHuCard.gameObject.transform.parent.gameObject.SetActive(respData.Hupai > 0);
        }
        /// <summary>
        /// 显示所有玩家的牌组信息
        /// </summary>
        void showPlayersCardsGroup()
        {
            for (int i = 0; i < playerBalanceDataList.Count; i++)
            {
                showPlayerCardView(playerBalanceDataList[i]);
            }
            gridPlayerGroup.repositionNow = true;
        }

        void showPlayerCardView(BalanceOneBO balanceOneBO)
        {
            // The pooled row gets a fresh objHeadGroupView. On an active object Unity runs
            // OnEnable inside AddComponent, so its child fields are set by the next line.
            Transform transform = GameUtil.GetGameObjectFromPool("objHeadGroupInfo", gridPlayerGroup.transform);
            objHeadGroupView objHeadGroupView = transform.gameObject.AddComponent<objHeadGroupView>();

            // The row's own card group is hidden; the groups shown are pooled ones added under
            // objCardGroup.
            objHeadGroupView.cardgroupinfoInfo.gameObject.SetActive(false);
            headGroupList.Add(transform.gameObject);

            objHeadGroupView.headiconinfoInfo.texHead.gameObject.AddComponent<HeadTextureLoader>().LoadTexture(balanceOneBO.Head,
            balanceOneBO.Playerid.ToString(), 0);
            objHeadGroupView.headiconinfoInfo.txtName.text = GameUtil.SubNickName(balanceOneBO.Nick);
            objHeadGroupView.headiconinfoInfo.txtID.text = "ID:" + balanceOneBO.Playerid;

            // A horizontal grid with 45-unit cells lays out this row's card groups.
            UIGrid objCardGroup = objHeadGroupView.objCardGroup.AddComponent<UIGrid>();

            objCardGroup.arrangement = UIGrid.Arrangement.Horizontal;
            objCardGroup.cellWidth = 45f;


            // Only the player whose id equals Huplayid gets action names and hu counts on the
            // groups.
            showCardView((balanceOneBO.Playerid == respData.Huplayid), balanceOneBO.Pailist, objHeadGroupView.objCardGroup.transform);
            // Held cards are grouped by CardArranger and added after the groups from Pailist.
            if (balanceOneBO.Hadpais.Count > 0)
            {
                showHandCardGroupView(balanceOneBO.Hadpais, objHeadGroupView.objCardGroup.transform);
            }

            objCardGroup.repositionNow = true;
        }
        /// <summary>
        /// 显示分组牌
        /// </summary>
        /// <param name="hadpais"></param>  
        void showHandCardGroupView(RepeatedField<int> hadpais, Transform transform)
        {
            // Each int array from Sort becomes one card group, and only the first four cards of a
            // group get a sprite.
            List<int[]> temp = Singleton<CardArranger>.Instance.Sort(hadpais);

            for (int i = 0; i < temp.Count; i++)
            {
                addCardGroup(temp[i], transform);
            }
        }


        /// <summary>
        /// 显示玩家牌组信息
        /// </summary>
        /// <param name="isShowInfo">是否显示牌组信息</param>
        /// <param name="pailist">牌组信息</param>  
        void showCardView(bool isShowInfo, RepeatedField<BalancePaiOne> pailist, Transform parent)
        {
            for (int i = 0; i < pailist.Count; i++)
            {
                Transform transform = GameUtil.GetGameObjectFromPool("CardGroupInfo", parent);
                CardGroupView view = transform.gameObject.AddComponent<CardGroupView>();

                // The action name is looked up in GameConfig.ACTION_NAME_ARR by Index, so Index
                // must lie within that array.
                if (isShowInfo)
                {
                    view.txtActionType.text = GameConfig.ACTION_NAME_ARR[pailist[i].Index];
                    view.inputCountHu.text = pailist[i].HuNum.ToString();
                }
                else
                {
                    view.txtActionType.gameObject.SetActive(false);
                    view.inputCountHu.gameObject.SetActive(false);
                }
                // All four slots are hidden first, and only those given a card are shown again.
                // With three cards, spCard4 stays hidden; cards past the fourth are not shown.
                hideAllGroupCards(view);

                for (int j = 0; j < pailist[i].Pais.Count; j++)
                {
                    if (j == 0)
                    {
                        setCardView(view.spCard1, pailist[i].Pais[j]);
                    }
                    else
                    if (j == 1)
                    {
                        setCardView(view.spCard2, pailist[i].Pais[j]);
                    }
                    else
                    if (j == 2)
                    {
                        setCardView(view.spCard3, pailist[i].Pais[j]);
                    }
                    else
                    if (j == 3)
                    {
                        setCardView(view.spCard4, pailist[i].Pais[j]);
                    }
                }
            }
        }
        /// <summary>
        /// 增加团队牌组
        /// </summary>
        /// <param name="cardGroup">团队牌组</param>
        /// <param name="parent">父容器</param>
        void addCardGroup(int[] cardGroup, Transform parent)
        {
            Transform transform = GameUtil.GetGameObjectFromPool("CardGroupInfo", parent);
            CardGroupView view = transform.gameObject.AddComponent<CardGroupView>();
            // Held-card groups never show an action name or hu count.
            view.txtActionType.gameObject.SetActive(false);
            view.inputCountHu.gameObject.SetActive(false);

            hideAllGroupCards(view);
            for (int i = 0; i < cardGroup.Length; i++)
            {
                if (i == 0)
                {
                    setCardView(view.spCard1, cardGroup[i]);
                }
                else
             if (i == 1)
                {
                    setCardView(view.spCard2, cardGroup[i]);
                }
                else
             if (i == 2)
                {
                    setCardView(view.spCard3, cardGroup[i]);
                }
                else
             if (i == 3)
                {
                    setCardView(view.spCard4, cardGroup[i]);
                }
            }
        }

        /// <summary>
        /// 隐藏团队牌组组件
        /// </summary>
        void hideAllGroupCards(CardGroupView groupView)
        {
            groupView.spCard1.gameObject.SetActive(false);
            groupView.spCard2.gameObject.SetActive(false);
            groupView.spCard3.gameObject.SetActive(false);
            groupView.spCard4.gameObject.SetActive(false);
        }

        /// <summary>
        /// 显示玩家牌组牌
        /// </summary>
        /// <param name="cardSP"></param>
        /// <param name="cardID"></param>
        void setCardView(UISprite cardSP, int cardID)
        {
            cardSP.atlas = cardAtlas;
            // This is the same id rule as showHuPai, with the s_card names: 112 gives b_s_card12,
            // and 12 gives s_s_card12.
            int val = cardID > 100 ? cardID - 100 : cardID;
            cardSP.spriteName = cardID > 100 ? "b_s_card" + val : "s_s_card" + val;
            cardSP.gameObject.SetActive(true);
        }

        /// <summary>
        /// 抽底牌显示
        /// </summary>
        void showDeckCards()
        {
            for (int i = 0; i < respData.Leftpais.Count; i++)
            {
                Transform transform = GameUtil.GetGameObjectFromPool("TrashCard", gridDeckGroup.transform);
                // This uses GetComponent, not AddComponent, so the TrashCard pool object must
                // already carry a TrashCardView.
                TrashCardView view = transform.GetComponent<TrashCardView>();

                view.SetCardView(0, respData.Leftpais[i]);

            }
            gridDeckGroup.repositionNow = true;
        }

        /// <summary>
        /// 结算数据显示
        /// </summary>
        void showResultStatics(BalanceOneBO data)
        {
            psdView.inputTotal1.text = data.Hunum.ToString();
            psdView.inputTotal2.text = data.Point.ToString();
            psdView.inputTotal3.text = data.Doubles.ToString();
            // The last total is Point times Doubles; for example, 5 points with Doubles 2 show 10.
            psdView.inputTotal4.text = (data.Point * data.Doubles).ToString();

        }

        private void SortBalanceList()
        {
            // Hu players (Hunum above zero) come first in response order, then the rest in order.
            // For example, Hunum values 0, 2, 0 give the second entry, then the first and third.
            playerBalanceDataList.Clear();

            for (int i = 0; i < respData.Balans.Count; i++)
            {
                if (respData.Balans[i].Hunum > 0)
                {
                    playerBalanceDataList.Add(respData.Balans[i]);
                }
            }
            for (int i = 0; i < respData.Balans.Count; i++)
            {
                // The second pass adds the entries the first pass did not.
                if (!playerBalanceDataList.Contains(respData.Balans[i]))
                {
                    playerBalanceDataList.Add(respData.Balans[i]);
                }
            }


        }
    }
}
