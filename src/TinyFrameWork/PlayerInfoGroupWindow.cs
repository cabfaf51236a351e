/*
 * Shows a player's head image, name, ID and IP, and in a game scene the distance from that player
 * to each other player in the room. The layout prefab is built through PrefabCreator.
 * OnPSDUICreated resolves the view, buttons and head loader that ShowWindow uses, so the prefab
 * has to exist before the first show. Close hides the window; replay plays the player's voice and
 * then closes.
 */
using Core.Src.Manager;
using UnityEngine;
using System.Collections.Generic;

namespace TinyFrameWork
{
    public class PlayerInfoGroupWindow : UIBaseWindow
    {
        private PrefabCreator psdUI = null;
        private PlayerInfoGroupView psdView = null;
        private HeadTextureLoader headTexController = null;

        private UIButton btnClose = null;
        private UIButton btnReplay = null;

        /// <summary>
        /// Context from the latest ShowWindow; replay reads its data.Playerid.
        /// </summary>
        private WindowContextData_PlayerInfoGroup windowContext = null;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_PlayerInfoGroup;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/PlayerInfoGroup.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
            windowData.windowType = UIWindowType.PopUp;
            windowData.showMode = UIWindowShowMode.DoNothing;
            windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<PlayerInfoGroupView>();

            // One head loader is added per prefab creation and reused for every show.
            headTexController = psdView.texHead.gameObject.AddComponent<HeadTextureLoader>();

            btnClose = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnClose");
            btnReplay = GameUtility.FindDeepChild<UIButton>(this.gameObject, "btnReplay");

            UIEventListener.Get(btnClose.gameObject).onClick = OnClickedbtnClose;
            UIEventListener.Get(btnReplay.gameObject).onClick = OnClickedbtnReplay;

        }

        private void OnClickedbtnClose(GameObject go)
        {
            UICenterMasterManager.Instance.HideWindow(this.ID);
        }

        private void OnClickedbtnReplay(GameObject go)
        {
            GCloudChatManager.Instance.PlayPlayerVoice(windowContext.data.Playerid);
            OnClickedbtnClose(null);
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);
    

            btnReplay.gameObject.SetActive(GameUtil.IsInGameScene());

            windowContext = contextData as WindowContextData_PlayerInfoGroup;

            // Two context shapes are handled. A data record supplies head, ID, name and IP;
            // without one, the url, id, nickName and ip fields are used if url is non-empty. With
            // neither, the label keeps its previous text.
            if (windowContext != null)
            {
                if (windowContext.data != null)
                {
                    headTexController.LoadTexture(windowContext.data.Head, windowContext.data.Playerid.ToString());
                    psdView.txtContent.text = "名称:" + GameUtil.SubNickName(windowContext.data.Nickname) + "\nID:" + windowContext.data.Playerid + "\nIP:" + windowContext.data.Ip;
                }
                else
                if (!string.IsNullOrEmpty(windowContext.url))
                {
                    headTexController.LoadTexture(windowContext.url, windowContext.id.ToString());
                    psdView.txtContent.text = "名称:" + GameUtil.SubNickName(windowContext.nickName) + "\nID:" + windowContext.id + "\nIP:" + windowContext.ip;
                }
            }

          

            // In a game scene, the shown player is looked up by data.Playerid in playerInfosDict
            // and used as the origin. One line per other room member is appended, naming both
            // players and the distance from LocationDistanceUtil, so a four-player room adds three
            // lines.
            if (GameUtil.IsInGameScene())
            {

                PlayerInfo selfPlayerInfo = RoomManager.Instance.playerInfosDict[windowContext.data.Playerid];

                foreach (KeyValuePair<long, PlayerInfo> data in RoomManager.Instance.playerInfosDict)
                {
                    if (data.Key != windowContext.data.Playerid)
                    {
                        string distance = LocationDistanceUtil.GetDistance(selfPlayerInfo.Playerid, data.Value.Playerid);
                        psdView.txtContent.text += "\n" + GameUtil.SubNickName(selfPlayerInfo.Nickname) + "距离" + GameUtil.SubNickName(data.Value.Nickname) + distance;
                    }
                }
               
            }
        }
    }
}
