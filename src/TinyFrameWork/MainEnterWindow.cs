/*
 * Drives an entry window whose content comes from the MainEnter.psd prefab, loaded through a
 * PrefabCreator child named PSD. When the prefab is created, OnPSDUICreated attaches
 * MainEnterView, binds its callbacks, and fills ID, name, head image, bean and vip fields from
 * PlayerManager. It also subscribes to invite-code and player-info events. Quick play asks
 * RoomManager to create a game and waits for the create or join result, then OnJoinComp switches
 * to the game window. ShowWindow and OnUpdateInfo use psdView and btnInvitCode, so they rely on
 * OnPSDUICreated having run first.
 */
using UnityEngine;
using TinyFrameWork;

using Core.Src.Manager;


namespace TinyFrameWork
{
	public class MainEnterWindow : UIBaseWindow
	{
		private PrefabCreator psdUI;

	    private MainEnterView psdView;

		/// <summary>
		/// Time.time of the last accepted quick-play press; starts at 0.
		/// </summary>
		private float lastClickedTime = 0;
		private UIButton btnInvitCode;
		
		#region override from UIBaseWindow

	    protected override void SetWindowId()
	    {
	        ID = WindowID.WindowID_PPocket_MainEnter;
	    }
	    public override void InitWindowOnAwake()
	    {
	        base.InitWindowOnAwake();

	        InitWindowCoreData();

	        psdUI = GameUtility.FindDeepChild<PrefabCreator>(gameObject, "PSD");
	        psdUI.PrefabPath = "UI/PSD/MainEnter.psd";
	        psdUI.OnPrefabCreated = OnPSDUICreated;

		}

	    private void OnPSDUICreated()
	    {
            // On an active object AddComponent runs the view's OnEnable, so txtID, txtName and
            // texHead are already found when used below.
            psdView = psdUI.gameObject.AddComponent<MainEnterView>();

			btnInvitCode = GameUtility.FindDeepChild<UIButton>(gameObject, "btnInvitCode");
			UIEventListener.Get(btnInvitCode.gameObject).onClick = OnbtnInvitCodeClicked;
			EventManager.instance.AddEventListener(Singleton<PlayerManager>.Instance, PlayerManager.INVITE_CODE_BACK, OnInviteCodeBack);

            // Bean and vip buttons open the invite-code dialog only while hasRecommand is false;
            // otherwise a press does nothing.
            psdView.btnBeanClicked = (obj) =>
            {
				if (!Singleton<PlayerManager>.Instance.hasRecommand)
				{
					UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_InvitCodeDailog);
				}
            };
            psdView.btnvipClicked = (obj) =>
            {
				if (!Singleton<PlayerManager>.Instance.hasRecommand)
				{
					UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_InvitCodeDailog);
				}
            };

            // Hides this window by the ID set in SetWindowId before showing the create-game
            // window.
            psdView.btnCreatGameClicked = (obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(ID);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_CreatGame);
            };

            psdView.btnJoinGameClicked = (obj) =>
            {
                UICenterMasterManager.Instance.HideWindow(ID);
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_JoinGame);
            };

            psdView.btnQuickPlayClicked = (obj) => {
				// Presses less than 5 seconds apart are dropped. After an accepted press at 12.0,
				// a press at 15.5 (3.5 s later) returns here, while one at 17.2 (5.2 s) goes
				// through. Because lastClickedTime starts at 0, presses in the first 5 seconds of
				// Time.time are dropped too.
				if((Time.time - lastClickedTime) < 5)
				{
					return;
				}
				lastClickedTime = Time.time;
				// Unregistering before registering again means, provided RemoveEventListener drops
				// a matching entry, that repeated presses leave OnJoinComp registered once per
				// result code.
				EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp);
				EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnJoinComp);
				EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnJoinComp);
				EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp);
                Singleton<RoomManager>.Instance.OnCreateGame(new int[] { 1, 1, 1, 1, 1 }, 2);
            };

            psdView.btnIconFrameClicked = (obj) => {
					ShowWindowData data = new ShowWindowData();
					WindowContextData_PlayerInfoGroup cData = new WindowContextData_PlayerInfoGroup();
					cData.id = Singleton<PlayerManager>.Instance.PlayerID;
					cData.url = Singleton<PlayerManager>.Instance.HeadImgURL;
					cData.ip = Singleton<PlayerManager>.Instance.PlayerIP;
					cData.nickName = GameUtil.SubNickName(Singleton<PlayerManager>.Instance.NickName);
					data.contextData = cData;
					UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_PlayerInfoGroup, data);

            };

			// For example, a PlayerID of 1024 shows as "ID: 1024".
			psdView.txtID.text = "ID: "+Singleton<PlayerManager>.Instance.PlayerID;
			psdView.txtName.text = GameUtil.SubNickName(Singleton<PlayerManager>.Instance.NickName);
			psdView.texHead.gameObject.AddComponent<HeadTextureLoader>().LoadTexture( Singleton<PlayerManager>.Instance.HeadImgURL ,  Singleton<PlayerManager>.Instance.PlayerID.ToString());

			// Fills the bean and vip labels and sets the invite-code button once now; the
			// UPDATE_INFO_SUCCESS listener added below repeats this whenever that event fires.
			OnUpdateInfo(null);


			if(!GameConfig.IS_UPDATE_CHECKED)
			{
				Singleton<PlayerManager>.Instance.GetUpdateVersion();
			
			}
			EventManager.instance.AddEventListener(Singleton<PlayerManager>.Instance,PlayerManager.UPDATE_INFO_SUCCESS,OnUpdateInfo);
			

	    }

		void OnInviteCodeBack(object[] args )
		{
			// args[0] must be a bool. True hides the invite-code dialog and the button, and false
			// shows the button again.
			if((bool)args[0])
			{
				UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_InvitCodeDailog);
			}
			btnInvitCode.gameObject.SetActive(!(bool)args[0]);
		}

		public override void ShowWindow(BaseWindowContextData contextData = null)
		{
			base.ShowWindow(contextData);
			// OnUpdateInfo right after this shows whatever PlayerManager holds at this moment; the
			// UPDATE_INFO_SUCCESS listener refreshes the labels again when that event fires.
			Singleton<PlayerManager>.Instance.UpdatePlayerInfo();
			OnUpdateInfo(null);

			btnInvitCode.gameObject.SetActive(!Singleton<PlayerManager>.Instance.hasRecommand);
		}


		void OnUpdateInfo(object[] args)
		{
			// Ignores args, so callers may pass null; Coin fills the bean label and Gold fills the
			// vip label.
			psdView.txtBeanCount.text =  Singleton<PlayerManager>.Instance.Coin.ToString();
			psdView.txtVip.text = Singleton<PlayerManager>.Instance.Gold.ToString();
			btnInvitCode.gameObject.SetActive(!Singleton<PlayerManager>.Instance.hasRecommand);
		}
		/// <summary>
		/// when the game is create , auto join
		/// </summary>
		void OnJoinComp(object[] args)
		{
			// Unregisters from both result events first, so once one result is handled the other
			// no longer reaches this method.
			EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp);
			EventManager.instance.RemoveEventListener(Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnJoinComp);
			
			// Switches windows only when Engine reports not in game; otherwise it just logs an
			// error when logging is enabled.
			if(!Engine.Instance.IsInGame())
			{
				UICenterMasterManager.Instance.HideAllWindow();
				UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_Game);
			}
			else
			{
				if (GameUtil.IsShowLog)GameUtil.LogError("!!!!!!!!!!!!!!!!!!!!!!!error!!!!!!!!!!!!!!!!!!!!! OnJoinComp try enter game twice!!!!!!!!!!!!!!!!");
			}
		}

		 void OnbtnInvitCodeClicked(GameObject go)
		 {
			// Opens the dialog without checking hasRecommand, unlike the bean and vip callbacks.
			UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_InvitCodeDailog);
		 }


		#endregion //end of override from UIBaseWindow

		 
	}

}
