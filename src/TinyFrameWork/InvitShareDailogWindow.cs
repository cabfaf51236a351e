/*
 * Runs the invite-share popup: on awake it sets the child prefab creator to build the share
 * dialog's layered prefab, and once that prefab exists it attaches the view and routes its three
 * buttons. The two share buttons call the Example singleton's SharePicture and ShareScreen, and
 * confirm hides this window.
 */
using UnityEngine;
namespace TinyFrameWork
{
    //邀请好友窗口
    public class InvitShareDailogWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private InvitShareDailogView psdView;


        protected override void SetWindowId()
        {
            this.ID = WindowID.WindowID_PPocket_InvitShareDailog;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();
            this.InitWindowCoreData();

            this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(this.gameObject, "PSD");
            this.psdUI.PrefabPath = "UI/PSD/InvitShareDailog.psd";
            this.psdUI.OnPrefabCreated = this.OnPSDUICreated;
        }

        protected override void InitWindowCoreData()
        {
            base.InitWindowCoreData();
            // Base values are set first and then overridden with the popup settings.
            this.windowData.windowType = UIWindowType.PopUp;
            this.windowData.showMode = UIWindowShowMode.DoNothing;
            this.windowData.colliderMode = UIWindowColliderMode.WithBg;
        }

        private void OnPSDUICreated()
        {
            this.psdView = this.psdUI.gameObject.AddComponent<InvitShareDailogView>();
            this.psdView.btnConfirmClicked = this.OnConfirmClicked;
            this.psdView.btnPyqClicked = this.OnbtnPyqClicked;
            this.psdView.btnWechatClicked = this.OnbtnWechatClicked;
        }

        private void OnbtnWechatClicked(GameObject obj)
        {
            Example.Instance.SharePicture();
        }

        private void OnbtnPyqClicked(GameObject obj)
        {
            Example.Instance.ShareScreen();
        }



        //----------交互
        private void OnConfirmClicked(GameObject obj)
        {
            // Hides rather than closes, unlike the invite-code dialog's cancel, which calls
            // CloseWindow.
            UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_InvitShareDailog);
        }


    }
}
