/*
 * Shows a generic pop-up dialog built from a PSD prefab that is created at runtime. Awake points
 * the PrefabCreator at the prefab. Once the prefab is created, a CommonDailogView is attached and
 * its three buttons are routed to okCallBack or cancelCallBack. For each showing, ShowWindow sets
 * the button layout, message text, callbacks and auto-close flag from a
 * WindowContextData_CommonDailog, so the prefab must already exist when it runs.
 */
using UnityEngine;
using System;
using Google.Protobuf.Collections;

namespace TinyFrameWork
{
    public class CommonDailogWindow : UIBaseWindow
    {
        PrefabCreator psdUI;
        CommonDailogView psdView;

        public Action okCallBack;
        public Action cancelCallBack;
        /// <summary>
        /// When true, any button hides this dialog right after its callback runs.
        /// </summary>
        public bool isAutoClose;
        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_CommonDailog;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();
            InitWindowCoreData();

            psdUI = this.gameObject.FindDeepChild<PrefabCreator>("PSD");
            psdUI.PrefabPath = "UI/PSD/CommonDailog.psd";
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
            // Adding the view to an active object runs its OnEnable, which fills the button fields
            // that ShowWindow uses.
            psdView = psdUI.gameObject.AddComponent<CommonDailogView>();
            psdView.btnCancelClicked = (obj) =>
            {
                if (cancelCallBack != null)
                {
                    cancelCallBack();
                }
                if (isAutoClose)
                {
                    UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_CommonDailog);
                }
            };
            psdView.btnOkClicked = (obj) =>
            {
                if (okCallBack != null)
                {
                    okCallBack();
                }
                if (isAutoClose)
                {
                    UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_CommonDailog);
                }
            };
            // Confirm, shown only in simple mode, runs the same ok callback as Ok.
            psdView.btnConfirmClicked= (obj) =>
            {
                if (okCallBack != null)
                {
                    okCallBack();
                }
                if (isAutoClose)
                {
                    UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_CommonDailog);
                }
            };
        }
        public override void ShowWindow(BaseWindowContextData contextData = null)
        {
            base.ShowWindow(contextData);

            okCallBack = null;
            cancelCallBack = null;
            WindowContextData_CommonDailog showData = contextData as WindowContextData_CommonDailog;
            isAutoClose = showData.isAutoClose;
            // open_type "simple" shows a single confirm button; any other value shows ok and
            // cancel.
            if(showData.open_type == "simple")
            {
                psdView.btnCancel.gameObject.SetActive(false);
                psdView.btnConfirm.gameObject.SetActive(true);
                psdView.btnOk.gameObject.SetActive(false);
            }
            else
            {
                psdView.btnCancel.gameObject.SetActive(true);
                psdView.btnOk.gameObject.SetActive(true);
                psdView.btnConfirm.gameObject.SetActive(false);
            }
            psdView.txtContent.text = showData.msg;
            // The callbacks are replaced on each showing, so a press after a reshow runs only the
            // newest context's actions.
            okCallBack = showData.okCallBack;
            cancelCallBack = showData.cancelCallBack;
        }
    }
}
