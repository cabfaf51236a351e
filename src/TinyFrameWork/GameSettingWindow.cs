/*
 * Settings popup. After the prefab is built, it wires GameSettingView's toggles to SoundManager
 * and its buttons to window actions. On each ShowWindow it copies SoundManager's current state
 * back into the toggles. The four colour toggles share radio group 1; each one stores a background
 * code from "1" to "4" and dispatches LOCAL_ACTION_CHANGE_BG. The two talk-type toggles share
 * group 2. OK is shown only outside a game; it clears player data and returns to the start page.
 * Close only hides the window.
 */
using System;
using Core.Src.Manager;

namespace TinyFrameWork
{
	public class GameSettingWindow : UIBaseWindow
	{
		private PrefabCreator psdUI;
		private GameSettingView psdView;

		protected override void SetWindowId()
		{
			this.ID = WindowID.WindowID_PPocket_GameSetting;
		}

		public override void InitWindowOnAwake()
		{
			base.InitWindowOnAwake();
			this.InitWindowCoreData();
			this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(base.gameObject, "PSD", true);
			this.psdUI.PrefabPath = "UI/PSD/GameSetting.psd";
			this.psdUI.OnPrefabCreated = this.OnPSDUICreated;
		}

		protected override void InitWindowCoreData()
		{
			base.InitWindowCoreData();
			base.windowData.windowType = UIWindowType.PopUp;
			base.windowData.showMode = UIWindowShowMode.DoNothing;
			base.windowData.colliderMode = UIWindowColliderMode.WithBg;
		}

		private void OnPSDUICreated()
		{
			this.psdView = this.psdUI.gameObject.AddComponent<GameSettingView>();
			// Group 1 makes the four colour toggles mutually exclusive, so at most one stays on.
			this.psdView.togColorB.group = 1;
			// onChange fires both on and off; only the toggle turning on stores its type.
			EventDelegate.Add(this.psdView.togColorB.onChange, delegate
			{
				if (!this.psdView.togColorB.value) return;
				SoundManager.Instance.SetBGType("3");
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.LOCAL_ACTION_CHANGE_BG.ToString(), new object[0]);
			});
			this.psdView.togColorG.group = 1;
			EventDelegate.Add(this.psdView.togColorG.onChange, delegate
			{
				if (!this.psdView.togColorG.value) return;
				SoundManager.Instance.SetBGType("2");
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.LOCAL_ACTION_CHANGE_BG.ToString(), new object[0]);
			});
			this.psdView.togColorR.group = 1;
			EventDelegate.Add(this.psdView.togColorR.onChange, delegate
			{
				if (!this.psdView.togColorR.value) return;
				SoundManager.Instance.SetBGType("1");
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.LOCAL_ACTION_CHANGE_BG.ToString(), new object[0]);
			});
			this.psdView.togColorGray.group = 1;
			EventDelegate.Add(this.psdView.togColorGray.onChange, delegate
			{
				if (!this.psdView.togColorGray.value) return;
				SoundManager.Instance.SetBGType("4");
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.LOCAL_ACTION_CHANGE_BG.ToString(), new object[0]);
			});
			// Group 2 pairs the H and P talk toggles as a radio choice.
			this.psdView.togTypeH.group = 2;
			EventDelegate.Add(this.psdView.togTypeH.onChange, delegate
			{
				// Both talk toggles call SetTalkType: H passes its inverse and P passes its own
				// value. Switching to P sends true twice, once from P turning on and once from H
				// turning off (!false), so the two calls agree.
				SoundManager.Instance.SetTalkType(!this.psdView.togTypeH.value);
			});
			this.psdView.togTypeP.group = 2;
			EventDelegate.Add(this.psdView.togTypeP.onChange, delegate
			{
				SoundManager.Instance.SetTalkType(this.psdView.togTypeP.value);
			});
			this.psdView.btnOKClicked = delegate (UnityEngine.GameObject obj)
			{
				// The steps run in this order: hide this window, clear player data, hide every
				// window, then show the start page.
				UICenterMasterManager.Instance.HideWindow(this.ID, null);
				PlayerManager.Instance.Clean();
				UICenterMasterManager.Instance.HideAllWindow();
				UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_StartPage, (ShowWindowData)null);
			};
			this.psdView.btnCloseClicked = delegate (UnityEngine.GameObject obj)
			{
				UICenterMasterManager.Instance.HideWindow(this.ID, null);
			};
			EventDelegate.Add(this.psdView.togMusic.onChange, delegate
			{
				// Music and sound toggles pass their on/off state straight to SoundManager on
				// every change.
				SoundManager.Instance.SetMusicBG(this.psdView.togMusic.value);
			});
			EventDelegate.Add(this.psdView.togSound.onChange, delegate
			{
				SoundManager.Instance.SetMusicEffect(this.psdView.togSound.value);
			});
		}

		public override void ShowWindow(BaseWindowContextData contextData)
		{
			base.ShowWindow(contextData);
			// OK is hidden while a game is running.
			this.psdView.btnOK.gameObject.SetActive(!Engine.Instance.IsInGame());
			// Assigning value here can fire the onChange handlers wired above, which write the
			// same state back to SoundManager.
			this.psdView.togMusic.value = SoundManager.Instance.IsMusicBGOpen();
			this.psdView.togSound.value = SoundManager.Instance.IsMusicEffectOpen();
			// Codes follow the handlers: "1" is R, "2" is G, "3" is B and "4" is Gray. Any other
			// code leaves the colour toggles unchanged.
			if (SoundManager.Instance.BGType() == "1")
			{
				this.psdView.togColorR.value = true;
			}
			else if (SoundManager.Instance.BGType() == "2")
			{
				this.psdView.togColorG.value = true;
			}
			else if (SoundManager.Instance.BGType() == "3")
			{
				this.psdView.togColorB.value = true;
			}
			else if (SoundManager.Instance.BGType() == "4")
			{
				this.psdView.togColorGray.value = true;
			}
			// Exactly one talk toggle is turned on, and group 2 turns the other one off.
			if (SoundManager.Instance.IsTalkPTOpen())
			{
				this.psdView.togTypeP.value = true;
			}
			else
			{
				this.psdView.togTypeH.value = true;
			}
		}

		/// <summary>
		/// Only forwards to the base class.
		/// </summary>
		public override void HideWindow(Action action)
		{
			base.HideWindow(action);
		}
	}
}
