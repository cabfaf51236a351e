/*
 * Shows the end-of-match results. InitWindowOnAwake points a PrefabCreator at the result prefab,
 * and OnPSDUICreated then adds CountAllView, hides its row, wires both buttons and finds the
 * player grid. Each ShowWindow clears the previous rows, takes a BalanceAllResponse from the
 * context or from a stored file, and builds one pooled row per balance entry. It also sets the
 * local player's success or failure marker. GetCountType ranks a point against every entry in
 * respData, so respData must be set before any row is created.
 */
using Core.Src.Manager;
using Google.Protobuf.Collections;
using System.IO;
using UnityEngine;

namespace TinyFrameWork
{
    /// <summary>
    /// 全场结算界面
    /// </summary>
    public class CountAllWindow : UIBaseWindow
    {

        private PrefabCreator psdUI;
        private CountAllView psdView;
        private UIGrid gridPlayerGroup;

        /// <summary>
        /// Holds the response from the latest ShowWindow; CreatePlayerInfo and GetCountType both
        /// read it.
        /// </summary>
        private BalanceAllResponse respData;


        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_CountAll;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/CountAll.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<CountAllView>();

            // The row that comes with the prefab is hidden; the rows shown are taken from the pool
            // in CreatePlayerInfo.
            psdView.countallplayerinfoInfo.gameObject.SetActive(false);

            // Back and OK do the same thing: announce ACTION_OVER, close every window, then reopen
            // the main background and entry windows.
            psdView.btnBackClicked = (obj) =>
            {
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, new object[] { "UIGamePanel CountAllWindow" });

                UICenterMasterManager.Instance.HideAllWindow();
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainBGContent,null);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter,null);
            };

            psdView.btnOkClicked = (obj) =>
            {
                EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, new object[] { "UIGamePanel CountAllWindow" });

                UICenterMasterManager.Instance.HideAllWindow();
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainBGContent,null);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter,null);
            };

            // ShowWindow relies on this field and on psdView, and both are set only here, after
            // the prefab is created.
            gridPlayerGroup = GameUtility.FindDeepChild<UIGrid>(gameObject, "playerGroup");
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            reset();

            var data = contextData as WindowContextData_BalanceAll;

            if (data != null)
            {

                respData = data.resp;
            }
            else
            {
                // Without a WindowContextData_BalanceAll context, the response is parsed from a
                // stored protobuf file under persistentDataPath. File.ReadAllBytes throws if that
                // file is absent.
                respData =  BalanceAllResponse.Parser.ParseFrom(File.ReadAllBytes(Application.persistentDataPath + @"/result-308.txt"));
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
            // GetComponentsInChildren without includeInactive skips inactive objects, so hidden
            // rows are not collected. Destroy takes effect at the end of the frame.
            CountAllPlayerView[] temp = gameObject.GetComponentsInChildren<CountAllPlayerView>();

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

            for (int i = 0; i < respData.Balans.Count; i++)
            {
                CreatePlayerInfo(respData.Balans[i]);
            }

            gridPlayerGroup.repositionNow = true;
        }


        /// <summary>
        /// 创建玩家信息
        /// </summary>
        /// <param name="balanceAllBO"></param>
        private void CreatePlayerInfo(BalanceAllBO balanceAllBO)
        {
            Transform transform = GameUtil.GetGameObjectFromPool("CountAllPlayerInfo", gridPlayerGroup.transform);

            // On an active pooled object, Unity runs OnEnable inside AddComponent, so InitView has
            // already filled the widget fields used below.
            CountAllPlayerView countAllplayerView = transform.gameObject.AddComponent<CountAllPlayerView>();

            countAllplayerView.txtID.text = "ID:" + balanceAllBO.Playerid;
            countAllplayerView.txtName.text = GameUtil.SubNickName(balanceAllBO.Nick);
            countAllplayerView.txtPoint.text = balanceAllBO.Point.ToString();
            countAllplayerView.txtDesc.text = "胡牌次数 " + balanceAllBO.Hunum + " 放炮次数 " + balanceAllBO.Paonum;

            countAllplayerView.texHead.gameObject.AddComponent<HeadTextureLoader>().LoadTexture(balanceAllBO.Head,
           balanceAllBO.Playerid.ToString(), 0);


            // Only the local player's row sets the markers: success when Point is above zero, and
            // failure otherwise, including at zero.
            if (balanceAllBO.Playerid == Singleton<PlayerManager>.Instance.PlayerID)
            {
                psdView.objSucc.SetActive(balanceAllBO.Point > 0);
                psdView.objFaild.SetActive(!psdView.objSucc.activeInHierarchy);
            }

            // Only first and second place get a type marker; a result of "3" leaves the font layer
            // as it was.
            string countType = GetCountType(balanceAllBO.Point);
            if (countType == "1" || countType == "2")
                countAllplayerView.inputCountType.text = countType;

        }

        /// <summary>
        /// 判断连胜数添加
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        string GetCountType(int point)
        {
            // Example with points 10, 5 and -15. For 10 the first count is 3, giving "1". For 5 it
            // is 2, and the second pass finds one higher entry, giving "2". For -15 the second
            // pass finds two, giving "3".
            int countType = 0;

            for (int i = 0; i < respData.Balans.Count; i++)
            {
                if (point >= respData.Balans[i].Point)
                {
                    countType++;
                }
            }

            // The fixed 3 assumes three players. Otherwise the entries with higher points are
            // counted: exactly one gives "2", more give "3".
            if (countType == 3)
            {
                return "1";
            }
            else
            {
                countType = 0;
                for (int i = 0; i < respData.Balans.Count; i++)
                {
                    if (point < respData.Balans[i].Point)
                    {
                        countType++;
                    }
                }

                if (countType == 1)
                    return "2";
                else
                    return "3";
            }
        }
    }
}
