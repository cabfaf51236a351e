/*
 * Declares the window ids, the enums a window's core data is built from, the context payloads a
 * window receives when shown, and the base window component the manager drives. Each payload is a
 * subclass of BaseWindowContextData. ShowWindowData wraps one, and the manager unwraps it before
 * calling UIBaseWindow.ShowWindow, so a window must cast the context to the subclass it expects.
 * UIBaseWindow's Awake runs SetWindowId and then InitWindowOnAwake. Unless overridden, its
 * ShowWindow and HideWindow only toggle the object's active state.
 */
using System;
using UnityEngine;

namespace TinyFrameWork
{
    /// <summary>
    /// Each name without the WindowID_PPocket_ prefix is the layout file the manager loads, so
    /// renaming a member also changes which resource is loaded.
    /// </summary>
    public enum WindowID
    {
        WindowID_PPocket_CommonDailog,
        WindowID_PPocket_CountAll,
        WindowID_PPocket_CountEnd,
        WindowID_PPocket_CreatGame,
        WindowID_PPocket_DismissDailog,
        WindowID_PPocket_GameResult,
        WindowID_PPocket_GameSetting,
        WindowID_PPocket_InvitCodeDailog,
        WindowID_PPocket_InvitShareDailog,
        WindowID_PPocket_JoinGame,
        WindowID_PPocket_MainBGContent,
        WindowID_PPocket_MainEnter,
        WindowID_PPocket_MatchResult,
        WindowID_PPocket_Message,
        WindowID_PPocket_PaoMa,
        WindowID_PPocket_PlayerInfoGroup,
        WindowID_PPocket_Rule,
        WindowID_PPocket_ScoreHistory,
        WindowID_PPocket_SettingDialog,
        WindowID_PPocket_StartPage,
        WindowID_PPocket_Game,
        WindowID_PPocket_UILicensePanel,
    }

    /// <summary>
    /// Chooses the root the manager parents a window under: Fixed and PopUp each have their own,
    /// and Normal uses the normal root.
    /// </summary>
    public enum UIWindowType { Normal, Fixed, PopUp }

    public enum UIWindowShowMode { Normal, DoNothing }

    public enum UIWindowColliderMode { None, WithBg }

    public class WindowCoreData
    {
        /// <summary>
        /// Every window is Normal unless a subclass changes windowData; of these three fields the
        /// manager reads only windowType.
        /// </summary>
        public UIWindowType windowType = UIWindowType.Normal;
        public UIWindowShowMode showMode = UIWindowShowMode.Normal;
        public UIWindowColliderMode colliderMode = UIWindowColliderMode.None;
    }

    public class ShowWindowData
    {
        public BaseWindowContextData contextData;
    }

    public class BaseWindowContextData
    {
    }

    public class WindowContextData_BalanceAll : BaseWindowContextData
    {
        public BalanceAllResponse resp;
    }

    public class WindowContextData_BalanceOne : BaseWindowContextData
    {
        public BalanceOneResponse resp;
    }

    public class WindowContextData_CommonDailog : BaseWindowContextData
    {
        public string msg;
        public string open_type;
        public bool isAutoClose = true;
        public Action okCallBack;
        public Action cancelCallBack;
    }

    public class WindowContextData_DissmissGame : BaseWindowContextData
    {
        public string nickName;
        public string type;
    }

    public class WindowContextData_PaoMa : BaseWindowContextData
    {
        public LitJson.JsonData msgList;
    }

    public class WindowContextData_PlayerInfoGroup : BaseWindowContextData
    {
        public PlayerInfo data;
        public long id;
        public string url;
        public string ip;
        public string nickName;
    }

    /// <summary>
    /// A window: its shell object carries the window component, and its "PSD" child creates the
    /// window's layout. Awake sets the id and lets the window find its parts.
    /// </summary>
    public class UIBaseWindow : MonoBehaviour
    {
        /// <summary>
        /// Initialised with the component, so its defaults are already in place when Awake runs and
        /// when the manager reads WindowType.
        /// </summary>
        protected WindowCoreData windowData = new WindowCoreData();

        public WindowID ID { get; protected set; }

        void Awake()
        {
            // SetWindowId runs first, so an InitWindowOnAwake override can already rely on ID.
            SetWindowId();
            InitWindowOnAwake();
        }

        protected virtual void SetWindowId()
        {
        }

        public virtual void InitWindowOnAwake()
        {
        }

        /// <summary>
        /// Neither Awake nor the show and hide methods here call it; it runs only if a subclass
        /// calls it.
        /// </summary>
        protected virtual void InitWindowCoreData()
        {
        }

        public UIWindowType WindowType
        {
            get { return windowData.windowType; }
        }

        public virtual void ShowWindow(BaseWindowContextData contextData = null)
        {
            gameObject.SetActive(true);
        }

        public virtual void HideWindow(Action action = null)
        {
            gameObject.SetActive(false);
            // The callback runs right after deactivation. An override that never invokes the
            // action also leaves the manager's onComplete unrun.
            if (action != null) action();
        }
    }
}
