/*
 * Shows the result of one round from a BalanceOneResponse: win or loss, the first ranked player's
 * statistics and card groups, the winning and extra cards, and the cards left over. The layout
 * prefab is built through PrefabCreator, which calls back OnPSDUICreated, while the response
 * arrives through ShowWindow. Each of the two checks for the other, so whichever comes second
 * calls refreshData. refreshData runs updateTotalInfo to rank the entries and fill each area, then
 * sends an analytics event and sets the room number. Both buttons close the window, dispatch
 * ACTION_OVER and request the next round while rounds remain.
 */
using System;
using System.Collections.Generic;
using Core.Src.Manager;
using Google.Protobuf.Collections;
using UnityEngine;

namespace TinyFrameWork
{
    public class MatchResultWindow : UIBaseWindow
    {
        private PrefabCreator psdUI = null;
        private MatchResultView psdView = null;

        /// <summary>
        /// Sprites for the winning card and the extra card, looked up on the window itself rather
        /// than in the layout prefab.
        /// </summary>
        private UISprite spHu = null;
        private UISprite spDuo = null;
        /// <summary>
        /// gridDeck holds the first ranked player's card groups; gridTrash holds the cards left
        /// over.
        /// </summary>
        private UIGrid gridDeck = null;
        private UIGrid gridTrash = null;

        /// <summary>
        /// Balance entries in display order, rebuilt by SortBalanceList on each refresh; index 0 is
        /// the player whose figures and cards are shown.
        /// </summary>
        private List<BalanceOneBO> playerBalanceDataList = new List<BalanceOneBO>();

        private UIAtlas cardAtlas = null;
        private UILabel txtRoomNumber = null;

        BalanceOneResponse respData = null;

        /// <summary>
        /// Added to the head sprite on first use and reused on later refreshes.
        /// </summary>
        HeadTextureLoader headLoader = null;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_MatchResult;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/MatchResult.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;

            spHu = GameUtility.FindDeepChild<UISprite>(this.gameObject, "spHu");
            spDuo = GameUtility.FindDeepChild<UISprite>(this.gameObject, "spDuo");
            gridDeck = GameUtility.FindDeepChild<UIGrid>(this.gameObject, "deckGroup");
            gridTrash = GameUtility.FindDeepChild<UIGrid>(this.gameObject, "trashGroup");

            cardAtlas = Resources.Load("UI/Atlas/Card/CardAtlas", typeof(UIAtlas)) as UIAtlas;


        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
            windowData.windowType = UIWindowType.PopUp;
            windowData.showMode = UIWindowShowMode.DoNothing;
            windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        /// <summary>
        /// AddComponent on an active object runs the view's OnEnable, which resolves the fields the
        /// following lines use.
        /// </summary>
        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<MatchResultView>();

            // The layout's own card group cell and coin icon are hidden; card groups are built
            // from pooled MatchCardGroupInfo cells instead.
            psdView.cardgroupinfoInfo.gameObject.SetActive(false);
            psdView.spIconCoin.gameObject.SetActive(false);

            txtRoomNumber = GameUtility.FindDeepChild<UILabel>(this.gameObject, "txtRoomNumber");

        
            // Back and replay act the same: close, dispatch ACTION_OVER, then send a ready request
            // only while curRoundCount is below RoomRound. With RoomRound 8 and curRoundCount 8,
            // nothing is sent.
            psdView.btnBackClicked = ((GameObject obj) =>
                                        {
                                            UICenterMasterManager.Instance.HideWindow(ID);
                                            EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER,
                                                                                "MatchResultWindow SendGameReady");
                                                                                

                                            if (GameManager.Instance.curRoundCount < RoomManager.Instance.RoomRound)
                                            {
                                                RoomManager.Instance.SendGameReady();
                                            }
                                        });

            psdView.btnReplayClicked = ((GameObject obj) =>
                                            {
                                                UICenterMasterManager.Instance.HideWindow(ID);
                                                EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER,
                                                                                    "MatchResultWindow SendGameReady");

                                                if (GameManager.Instance.curRoundCount < RoomManager.Instance.RoomRound)
                                                {
                                                    RoomManager.Instance.SendGameReady();
                                                }
                                            });

            // ShowWindow may already have stored a response before the prefab existed; refresh now
            // in that case.
            if (this.respData != null)
            {
                refreshData();
            }
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            // Clears the card cells left from the previous show before new ones are added.
            reset();

            // Without a WindowContextData_BalanceOne, the response is parsed from result-307.txt
            // in the persistent data path.
            WindowContextData_BalanceOne balanceOneContextData = contextData as WindowContextData_BalanceOne;
            if (balanceOneContextData != null)
            {
                respData = balanceOneContextData.resp;
            }
            else
            {
                // Test
                respData = BalanceOneResponse.Parser.ParseFrom(System.IO.File.ReadAllBytes(Application.persistentDataPath + "/result-307.txt"));
            }

            // If the layout is not built yet, OnPSDUICreated does the refresh later.
            if (psdView != null)
            {
                refreshData();
            }
        }

        private void refreshData()
        {
            updateTotalInfo();

            Dictionary<string, object> gameResultData = new Dictionary<string, object>();
            // The analytics event carries the room ID and the configured round count, not the
            // current round.
            gameResultData.Add("RoomID", RoomManager.Instance.RoomID);
            gameResultData.Add("Round", RoomManager.Instance.RoomRound);

            TalkingDataGA.OnEvent("MatchResult", gameResultData);

            txtRoomNumber.text = "游戏号：" + RoomManager.Instance.RoomID;
        }

        private void updateTotalInfo()
        {
            SortBalanceList();
            showHuPai();
            // Balans must hold at least one entry, since statistics and card groups are read from
            // index 0 only.
            showResultStatics(playerBalanceDataList[0]);
            showDeckCards();
            showCardView(playerBalanceDataList[0].Pailist, gridDeck.gameObject.transform);

            gridDeck.repositionNow = true;
        }

        /// <summary>
        /// Builds one pooled MatchCardGroupInfo cell per group under parent; adding
        /// MatchCardGroupView resolves its widgets through OnEnable. The type label is blank for
        /// Index 0. All four sprites are hidden before up to four are set from Pais, so a two-card
        /// group shows only spCard1 and spCard2, and cards past the fourth are not shown.
        /// </summary>
        private void showCardView(RepeatedField<BalancePaiOne> pailist, Transform parent)
        {
            for (int i = 0; i < pailist.Count; i++)
            {
                Transform objCardGroupInfo = GameUtil.GetGameObjectFromPool("MatchCardGroupInfo", parent);
                
                MatchCardGroupView groupView = objCardGroupInfo.gameObject.AddComponent<MatchCardGroupView>();
                groupView.inputType.text = pailist[i].Index == 0 ? string.Empty : pailist[i].Index.ToString();
                groupView.inputNumber.text = pailist[i].HuNum.ToString();
                hideAllGroupCards(groupView);

                for (int j = 0; j < pailist[i].Pais.Count; j++)
                {
                    if(j == 0)
                    {
                        setCardView(groupView.spCard1, pailist[i].Pais[j]);
                    }else 
                    if(j == 1)
                    {
                        setCardView(groupView.spCard2, pailist[i].Pais[j]);
                    }else 
                    if(j == 2)
                    {
                        setCardView(groupView.spCard3, pailist[i].Pais[j]);
                    }else 
                    if(j == 3)
                    {
                        setCardView(groupView.spCard4, pailist[i].Pais[j]);
                    }
                }
            }
        }

        private void hideAllGroupCards(MatchCardGroupView groupView)
        {
            groupView.spCard1.gameObject.SetActive(false);
            groupView.spCard2.gameObject.SetActive(false);
            groupView.spCard3.gameObject.SetActive(false);
            groupView.spCard4.gameObject.SetActive(false);
        }

        /// <summary>
        /// IDs above 100 select the big sprite set with 100 removed; others select the small set
        /// unchanged. For example, 105 gives b_s_card5, 5 gives s_s_card5, and 100 gives
        /// s_s_card100. The sprite is enabled only after its name is set.
        /// </summary>
        private void setCardView(UISprite cardSP, int cardID)
        {
            cardSP.atlas = cardAtlas;
            int showCardID = cardID > 100 ? cardID - 100 : cardID;
            cardSP.spriteName = cardID > 100 ? "b_s_card" + showCardID : "s_s_card" + showCardID;

            cardSP.gameObject.SetActive(true);
        }

        /// <summary>
        /// Puts each left-over card ID into a pooled TrashCard cell, passing 0 as the first
        /// SetCardView argument, then asks the grid to lay them out.
        /// </summary>
        private void showDeckCards()
        {
            for (int i = 0; i < respData.Leftpais.Count; i++)
            {
                Transform objTrashCard = GameUtil.GetGameObjectFromPool("TrashCard", gridTrash.transform);
                TrashCardView view = objTrashCard.GetComponent<TrashCardView>();
                view.SetCardView(0, respData.Leftpais[i]);
            }

            gridTrash.repositionNow = true;
        }

        /// <summary>
        /// Fills the statistics labels from one balance entry and hides inputPoint. The total is
        /// shown without its sign, so -30 and 30 both read 30, and the panel carries the sign
        /// instead: only a total above zero shows objWin, so zero shows objFail.
        /// </summary>
        private void showResultStatics(BalanceOneBO data)
        {
            psdView.inputHu.text = data.Hunum.ToString();
            psdView.inputDuo.text = data.Douhunum.ToString();
            psdView.inputTun.text = data.Point.ToString();
            psdView.inputFan.text = data.Doubles.ToString();
            psdView.inputMo.text = data.Zhimo.ToString();
            psdView.inputPoint.gameObject.SetActive(false);

            int point = data.Totalpoint;
            if (point < 0)
                point *= -1;
            psdView.inputTotalPoint.text = point.ToString();

            if (headLoader == null)
            {
                headLoader = psdView.spHead.gameObject.AddComponent<HeadTextureLoader>();
            }
            headLoader.LoadTexture(data.Head, data.Playerid.ToString());

            psdView.objWin.SetActive(data.Totalpoint > 0);
            psdView.objFail.SetActive(!psdView.objWin.activeInHierarchy);
            if (psdView.objWin.activeInHierarchy)
            {
                SoundManager.Instance.PlayAudioEffect("win");
            }
            else
            {
                SoundManager.Instance.PlayAudioEffect("failed");
            }

            // The hand-type sound uses the same key as inputVictory in showHuPai: 6 when Huplayid
            // is 0, otherwise Rednum.
            SoundManager.Instance.PlayAudioGameAction(respData.Huplayid == 0 ? "6" : respData.Rednum.ToString(), "htype");
        }

        /// <summary>
        /// Uses the same above-100 ID rule as setCardView with the fp prefix, so Hupai 112 gives
        /// b_fp_card12. Both sprites are shown only when Hupai is above 0, whatever Dou holds.
        /// </summary>
        private void showHuPai()
        {
            psdView.inputVictory.text = respData.Huplayid == 0 ? "6" : respData.Rednum.ToString();

            int showHuCardID = respData.Hupai > 100 ? respData.Hupai - 100 : respData.Hupai;
            spHu.spriteName = respData.Hupai > 100 ? "b_fp_card" + showHuCardID : "s_fp_card" + showHuCardID;

            int showDuoCardID = respData.Dou > 100 ? respData.Dou - 100 : respData.Dou;
            spDuo.spriteName = respData.Dou > 100 ? "b_fp_card" + showDuoCardID : "s_fp_card" + showDuoCardID;

            spHu.gameObject.SetActive(respData.Hupai > 0);
            spDuo.gameObject.SetActive(respData.Hupai > 0);
        }

        /// <summary>
        /// Puts the entries with Hunum above 0 first, followed by every other entry in server
        /// order, each once. With none above 0, the list is Balans in order.
        /// </summary>
        private void SortBalanceList()
        {
            playerBalanceDataList.Clear();
            for (int i = 0; i < respData.Balans.Count; i++)
            {
                if (respData.Balans[i].Hunum > 0)
                    playerBalanceDataList.Add(respData.Balans[i]);
            }

            for (int i = 0; i < respData.Balans.Count; i++)
            {
                if (!playerBalanceDataList.Contains(respData.Balans[i]))
                {
                    playerBalanceDataList.Add(respData.Balans[i]);
                }
            }
        }

        /// <summary>
        /// Destroys the TrashCardView and MatchCardGroupView objects under this window, so cells
        /// from an earlier result do not add to the new ones. GetComponentsInChildren without
        /// arguments finds only active objects.
        /// </summary>
        private void reset()
        {
            TrashCardView[] subViews = this.gameObject.GetComponentsInChildren<TrashCardView>();

            for (int i = subViews.Length - 1; i >= 0; i--)
            {
                GameObject.Destroy(subViews[i].gameObject);
            }

            MatchCardGroupView[] subViews2 = this.gameObject.GetComponentsInChildren<MatchCardGroupView>();

            for (int i = subViews2.Length - 1; i >= 0; i--)
            {
                GameObject.Destroy(subViews2[i].gameObject);
            }
        }


    }
}
