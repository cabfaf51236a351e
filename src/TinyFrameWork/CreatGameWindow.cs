/*
 * Room-creation window. After its prefab is created, it sorts the option toggles into four radio
 * groups with defaults and sends the chosen options to RoomManager on create. While shown, it
 * listens for the room's create reply and then switches to the game window.
 */
using Core.Src.Manager;
using System;
using TinyFrameWork;
using UnityEngine;

namespace TinyFrameWork
{
    /// <summary>
    /// 创建游戏界面
    /// </summary>
    public class CreatGameWindow : UIBaseWindow
    {
        private PrefabCreator psdUI;
        private CreatGameView psdView;

        protected override void SetWindowId()
        {
            ID = WindowID.WindowID_PPocket_CreatGame;
        }

        public override void InitWindowOnAwake()
        {
            base.InitWindowOnAwake();

            InitWindowCoreData();

            psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD");
            psdUI.PrefabPath = "UI/PSD/CreatGame.psd";
            psdUI.OnPrefabCreated = OnPSDUICreated;
        }

        private void OnPSDUICreated()
        {
            psdView = psdUI.gameObject.AddComponent<CreatGameView>();
            // Toggles that share a group number act as radio buttons; startsActive picks the one
            // that is on at start.
            psdView.togRound8.group = 1;
            psdView.togRound16.group = 1;
            psdView.togRound8.startsActive = true;

            psdView.togTypeF.group = 2;
            psdView.togTypeB.group = 2;
            psdView.togTypeW.group = 2;

            psdView.togTypeF.startsActive = true;

            psdView.togTypeHuShi.group = 3;
            psdView.togTypeHuFou.group = 3;

            psdView.togTypeHuShi.startsActive = true;

            psdView.togTypeZmY.group = 4;
            psdView.togTypeZmN.group = 4;

            psdView.togTypeZmY.startsActive = true;

            psdView.btnBackClicked = (obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(ID);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter);
            };

            psdView.btnCreateGameClicked = (obj) =>
            {
                // The option array holds the HuShi flag, 1, the round count 8 or 16, the type (B
                // 1, F 2, otherwise 3) and the ZmY flag. With the default toggles it is {1, 1, 8,
                // 2, 1}.
                Singleton<RoomManager>.Instance.OnCreateGame( new int[]{ psdView.togTypeHuShi.value ? 1 : 0, 1, psdView.togRound8.value ? 8 : 16,
                    psdView.togTypeB.value ? 1 : psdView.togTypeF.value ? 2 : 3, psdView.togTypeZmY.value ? 1 : 0}, 1);
            };
        }


        private void OnCreateComp(params object[] args)
        {
            // The game window opens only when not already in game, so a repeated reply does not
            // enter twice.
            if (!Engine.Instance.IsInGame())
            {
                UICenterMasterManager.Instance.HideAllWindow();
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Game);
            }
            else if (GameUtil.IsShowLog)
                GameUtil.LogError("!!!!!!!!!!!!!!!!!!!!!!!error!!!!!!!!!!!!!!!!!!!!! OnCreateComp try enter game twice!!!!!!!!!!!!!!!!");
        }



        public override void ShowWindow(BaseWindowContextData contextData)
        {
            base.ShowWindow(contextData);

            // The listener is registered on every show and removed in HideWindow, so each show
            // must be paired with a hide to keep a single listener.
            EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnCreateComp);


        }



        public override void HideWindow(Action action)
        {
            base.HideWindow(action);
            EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnCreateComp);
        }

    }
}
