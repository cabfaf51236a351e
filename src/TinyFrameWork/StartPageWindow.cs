/*
 * Drives the start page. Once its prefab is created, it attaches a StartPageView, sets up a
 * spinning loading sprite and wires the license and login buttons. Login goes ahead only while the
 * license toggle is checked, either with ReLogin on a stored UUID or with a fresh login. Showing
 * the window retries a stored login and listens for a join-room reply that opens the game window;
 * hiding removes that listener.
 */
using System;
using UnityEngine;
using Core.Src.Manager;


namespace TinyFrameWork
{
    public class StartPageWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private StartPageView psdView;


        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_StartPage;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD", true);

            psdUI.PrefabPath = "UI/PSD/StartPage.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private GameObject testLoginView;

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<StartPageView>();
            psdView.togLicense.value = true;
            // Loops a 0 to 360 degree rotation on the loading sprite every 2 seconds.
            TweenRotation rota = psdView.spNetLoading.gameObject.AddComponent<TweenRotation>();
            rota.to = new Vector3(0, 0, 360);
            rota.duration = 2;
            rota.style = UITweener.Style.Loop;

            psdView.btnShowLicenseClicked = (GameObject obj) =>
            {
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_UILicensePanel);
            };

            EventManager.instance.AddEventListener(Singleton<PlayerManager>.Instance, PlayerManager.LOGIN_ERROR, OnLoginError);
            psdView.btnWeChatLoginClicked = (GameObject obj) =>
            {
                // With the license unchecked the click does nothing; only the fresh-login path
                // hides the loading state in its callback, and the ReLogin path leaves it shown
                // here.
                if (psdView.togLicense.value){
                    ShowLoading(true);
                        if (Singleton<PlayerManager>.Instance.isExistUUID()){
                            Singleton<PlayerManager>.Instance.ReLogin();
                        }
                        else{
                            Example.Instance.Login(() => {
                                ShowLoading(false);
                            });
                        }
                }
            };
        }
        /// <summary>
        /// Clears player data and puts the login button back.
        /// </summary>
        private void OnLoginError(params object[] args){
            Singleton<PlayerManager>.Instance.Clean();
            ShowLoading(false);
        }

        /// <summary>
        /// The login button and the loading indicators are shown in turn: true hides the button and
        /// shows the state label and spinner.
        /// </summary>
        private void ShowLoading(bool isShow){
            psdView.btnWeChatLogin.gameObject.SetActive(!isShow);
            psdView.txtState.gameObject.SetActive(isShow);
            psdView.spNetLoading.gameObject.SetActive(isShow);
        }
        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);


            // Resets to the idle state first, then switches to loading only when a stored UUID
            // allows a relogin without a click.
            ShowLoading(false);
            if (Singleton<PlayerManager>.Instance.isExistUUID())
            {
                ShowLoading(true);
                Singleton<PlayerManager>.Instance.ReLogin();
            }
            // Paired with the removal in HideWindow, so the listener lives only while the window
            // is shown.
            EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinRoomComp);
        }
        public override void HideWindow(System.Action action)
        {
            base.HideWindow(action);
            ShowLoading(false);

            EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinRoomComp);
        }
        /// <summary>
        /// Guards against entering the game twice: if a game is already running it only logs, and
        /// only when logging is enabled.
        /// </summary>
        private void OnJoinRoomComp(params object[] args){
            if (!Engine.Instance.IsInGame())
            {
                UICenterMasterManager.Instance.HideAllWindow();
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Game);
            }
            else if (GameUtil.IsShowLog)
                GameUtil.LogError("!!!!!!!!!!!!!!!!!!!!!!!error!!!!!!!!!!!!!!!!!!!!! OnJoinRoomComp try enter game twice!!!!!!!!!!!!!!!!");
        }
        
    }
}
