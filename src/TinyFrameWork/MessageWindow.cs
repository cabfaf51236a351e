/*
 * Shows the system message text. Each ShowWindow asks PlayerManager for system messages with "1".
 * The reply comes back as a SYSTEM_MSG_BACK event, and OnGetSystemMsg writes the matching entry
 * into the txtContent label.
 */
using Core.Src.Manager;
using System;
using UnityEngine;
using LitJson;

namespace TinyFrameWork
{
    public class MessageWindow : UIBaseWindow
    {
        private PrefabCreator psdUI = null;
        private MessageView psdView = null;

        private UILabel txtContent = null;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_Message;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/Message.psd";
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
            psdView = psdUI.gameObject.AddComponent<MessageView>();

            // The message layout also holds the rule sprites, which are hidden here.
            psdView.spRule.gameObject.SetActive(false);
            psdView.spRuleTitle.gameObject.SetActive(false);

            txtContent = GameUtility.FindDeepChild<UILabel>(this.gameObject, "txtContent");

            psdView.btnBackClicked = ((GameObject obj) =>
                                          {
                                              UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_Message);
                                          });

            // Registered when the layout prefab is created, so only replies that come after that
            // reach the label.
            EventManager.instance.AddEventListener(PlayerManager.Instance, PlayerManager.SYSTEM_MSG_BACK, OnGetSystemMsg);
        }

        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            PlayerManager.Instance.GetSystemMSG("1");
        }

        /// <summary>
        /// args[0] is read as a JSON array. For each entry whose type is "1", literal backslash-n
        /// sequences become line breaks and the label is set with a leading newline, so when
        /// several entries match, the last one is shown.
        /// </summary>
        private void OnGetSystemMsg(params object[] args)
        {

            JsonData jsonData = args[0] as JsonData;

            for (int i = 0; i < jsonData.Count; i++)
            {
                if (jsonData[i]["type"].ToString() == "1")
                {
                    string content = jsonData[i]["content"].ToString().Replace("\\n", "\n");
                    txtContent.text = "\n" + content;
                }
            }
        }
    }
}
