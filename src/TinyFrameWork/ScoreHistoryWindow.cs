/*
 * Shows the match history as a grid of rows, one per record ID. Once the history prefab is
 * created, it attaches a ScoreHistoryView, finds the grid, makes the back button hide the window
 * and subscribes to the history reply. Each ShowWindow requests the history. The reply handler
 * adds rows for unseen record IDs and renumbers every row it receives, while existing rows stay in
 * itemList between shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core.Src.Manager;
using LitJson;

namespace TinyFrameWork
{
    public class ScoreHistoryWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private ScoreHistoryView psdView;
        /// <summary>
        /// Rows created so far; GetScoreItem matches them by recordNumber, so a repeated reply
        /// updates rows instead of duplicating them.
        /// </summary>
        private List<scoreItemGroupView> itemList = new List<scoreItemGroupView>();
        private UIGrid itemGrid;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_ScoreHistory;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD", true);

            psdUI.PrefabPath = "UI/PSD/ScoreHistory.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();

            windowData.showMode = UIWindowShowMode.DoNothing;
            windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {

            EventManager.instance.AddEventListener(Singleton<PlayerManager>.Instance, PlayerManager.HISTORY_MATCH_BACK, OnGetHistoryBack);
            psdView = psdUI.gameObject.AddComponent<ScoreHistoryView>();
            itemGrid = this.gameObject.GetComponentInChildren<UIGrid>();
            psdView.btnBackClicked = (GameObject obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_ScoreHistory);
            };
        }
        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);
            Singleton<PlayerManager>.Instance.GetHistoryMatch();
        }


        private void OnGetHistoryBack(params object[] args){
            // Expects args[0] to be a JSON array of records, each with recordID, playtime, roomID
            // and at least three details entries that hold playName and point.
            JsonData array = args[0] as JsonData;
            for (int i = 0; i < array.Count; i++){
                string recordID = array[i]["recordID"].ToString();
                var scoreItem = GetScoreItem(recordID);
                if (scoreItem == null)
                {
                    // The new row comes from the pool under the grid; its label fields are filled
                    // by the component's InitView, which OnEnable calls.
                    Transform newTrans = GameUtil.GetGameObjectFromPool("scoreItemGroup", itemGrid.gameObject.transform);
                    scoreItemGroupView newItem = newTrans.gameObject.AddComponent<scoreItemGroupView>();

                    newItem.txtTime.text = "对战时间：" + array[i]["playtime"].ToString();
                    newItem.txtName1.text = GameUtil.SubNickName(array[i]["details"][0]["playName"].ToString());
                    newItem.txtName2.text = GameUtil.SubNickName(array[i]["details"][1]["playName"].ToString());
                    newItem.txtName3.text = GameUtil.SubNickName(array[i]["details"][2]["playName"].ToString());

                    newItem.txtPoint1.text = array[i]["details"][0]["point"].ToString();
                    newItem.txtPoint2.text = array[i]["details"][1]["point"].ToString();
                    newItem.txtPoint3.text = array[i]["details"][2]["point"].ToString();

                    newItem.txtRoomNumber.text = array[i]["roomID"].ToString();

                    // Shows the record's position in this reply, so the third record gets 2;
                    // existing rows are renumbered the same way below.
                    newItem.inputRoomNumber.text = i.ToString();
                    newItem.recordNumber = array[i]["recordID"].ToString();

                    itemList.Add(newItem);
                }
                else
                {
                    scoreItem.inputRoomNumber.text = i.ToString();
                }
            }
            // Asks the grid to lay the rows out again, because rows were added or renumbered.
            itemGrid.repositionNow = true;
        }
        /// <summary>
        /// Linear search by string equality; returns null when no row has that record ID.
        /// </summary>
        private scoreItemGroupView GetScoreItem(string recordID){
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].recordNumber == recordID)
                    return itemList[i];
            }
            return null;
        }
        /// <summary>
        /// Treats the stamp as milliseconds from the local-time 1970 epoch: appending four zeros
        /// multiplies it by 10,000 into ticks, so "1500" becomes 15,000,000 ticks, or 1.5 seconds.
        /// </summary>
        private DateTime GetTime(string timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }
    }
}
