/*
 * Drives a popup for leaving or dissolving a room. On awake it points a PrefabCreator at the
 * dialog prefab. When the prefab exists, it attaches DismissDailogView and wires the buttons: OK
 * and Agree call SendLeaveGame(true), Unagree calls SendLeaveGame(false), Cancel sends nothing,
 * and all four hide the window. ShowWindow reads the context's type string ("request", "quit",
 * "agree" or "wait") and activates the matching sections. The two waiting layouts also start a
 * repeating countdown from 120, which UpdateTime writes to txtTime. ShowWindow dereferences
 * psdView, so OnPSDUICreated must run before the first show.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TinyFrameWork
{
	public class DismissDailogWindow : UIBaseWindow
	{
		private PrefabCreator psdUI;
		private DismissDailogView psdView;
		private WindowContextData_DissmissGame windowContext;
		private string agreeContent = string.Empty;
		/// <summary>
		/// Countdown value shown in txtTime. It is reset to 120 in the "agree" and "wait" branches
		/// and stops decreasing at 0.
		/// </summary>
		private int lastTime = 120;

		protected override void SetWindowId()
		{
			this.ID = WindowID.WindowID_PPocket_DismissDailog;
		}

		public override void InitWindowOnAwake()
		{
			base.InitWindowOnAwake();
			this.InitWindowCoreData();
			this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(base.gameObject, "PSD", true);
			this.psdUI.PrefabPath = "UI/PSD/DismissDailog.psd";
			// psdView stays null until the PrefabCreator calls this callback.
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
			this.psdView = this.psdUI.gameObject.AddComponent<DismissDailogView>();
			// Cancel only closes the dialog; nothing is sent to RoomManager.
			this.psdView.btnCancelClicked = delegate (GameObject obj)
			{
				UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog, null);
			};
			this.psdView.btnOkClicked = delegate (GameObject obj)
			{
				RoomManager.Instance.SendLeaveGame(true);
				UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog, null);
			};
			// Refusing sends SendLeaveGame(false); Agree and OK send true.
			this.psdView.btnUnagreeClicked = delegate (GameObject obj)
			{
				RoomManager.Instance.SendLeaveGame(false);
				UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog, null);
			};
			this.psdView.btnAgreeClicked = delegate (GameObject obj)
			{
				RoomManager.Instance.SendLeaveGame(true);
				UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog, null);
			};
		}

		public override void ShowWindow(BaseWindowContextData contextData)
		{
			base.ShowWindow(contextData);
			// CancelInvoke stops any countdown left from a previous show. Without it, reopening in
			// "agree" or "wait" would stack a second repeating UpdateTime, and the number would
			// drop twice per interval. In "request" and "quit" the countdown stays stopped.
			base.CancelInvoke();
			// The context's type string selects one of four layouts. Any other value leaves the
			// sections as they were.
			this.windowContext = (contextData as WindowContextData_DissmissGame);
			// In "request", only objJiesan and the OK/Cancel pair are visible.
			if (this.windowContext.type == "request")
			{
				this.psdView.objJiesan.gameObject.SetActive(true);
				this.psdView.btnOk.gameObject.SetActive(true);
				this.psdView.btnCancel.gameObject.SetActive(true);
				this.psdView.objQuit.gameObject.SetActive(false);
				this.psdView.objDismiss.gameObject.SetActive(false);
				this.psdView.objAgree.gameObject.SetActive(false);
				this.psdView.txtPlayerName1.gameObject.SetActive(false);
				this.psdView.txtTime.gameObject.SetActive(false);
			}
			else if (this.windowContext.type == "quit")
			{
				this.psdView.objQuit.gameObject.SetActive(true);
				this.psdView.btnOk.gameObject.SetActive(true);
				this.psdView.btnCancel.gameObject.SetActive(true);
				this.psdView.objJiesan.gameObject.SetActive(false);
				this.psdView.objDismiss.gameObject.SetActive(false);
				this.psdView.objAgree.gameObject.SetActive(false);
				this.psdView.txtPlayerName1.gameObject.SetActive(false);
				this.psdView.txtTime.gameObject.SetActive(false);
			}
			else if (this.windowContext.type == "agree")
			{
				this.lastTime = 120;
				// The first tick comes after 1 s and then every 1.1 s, one unit per tick, so
				// counting from 120 to 0 takes about 1 + 119 × 1.1 ≈ 132 s. The method is called
				// by name, so renaming UpdateTime would silently stop the countdown.
				base.InvokeRepeating("UpdateTime", 1f, 1.1f);
				this.psdView.txtPlayerName1.text = this.windowContext.nickName;
				this.psdView.objAgree.gameObject.SetActive(true);
				this.psdView.txtPlayerName1.gameObject.SetActive(true);
				this.psdView.txtTime.gameObject.SetActive(true);
				this.psdView.objQuit.gameObject.SetActive(false);
				this.psdView.objJiesan.gameObject.SetActive(false);
				this.psdView.objDismiss.gameObject.SetActive(false);
				this.psdView.btnOk.gameObject.SetActive(false);
				this.psdView.btnCancel.gameObject.SetActive(false);
			}
			else if (this.windowContext.type == "wait")
			{
				this.lastTime = 120;
				base.InvokeRepeating("UpdateTime", 1f, 1.1f);
				// In "wait", objDismiss lists the other players with their agree state, and the
				// buttons in objAgree stay hidden.
				this.psdView.objDismiss.gameObject.SetActive(true);
				this.psdView.txtPlayerName1.gameObject.SetActive(true);
				this.psdView.txtTime.gameObject.SetActive(true);
				this.psdView.objAgree.gameObject.SetActive(false);
				this.psdView.objQuit.gameObject.SetActive(false);
				this.psdView.objJiesan.gameObject.SetActive(false);
				this.psdView.btnOk.gameObject.SetActive(false);
				this.psdView.btnCancel.gameObject.SetActive(false);
				this.psdView.txtPlayerName1.text = this.windowContext.nickName;
				// The code indexes [0] and [1], so this list needs at least two players.
				List<PlayerInfo> leaveRoomWaitAgreePlayerInfos = RoomManager.Instance.GetLeaveRoomWaitAgreePlayerInfos();
				// An agree state of 2 picks the first label text, 3 picks the second, and any
				// other value picks the third.
				this.psdView.txtPlayerName2.text = leaveRoomWaitAgreePlayerInfos[0].Nickname + " " + ((RoomManager.Instance.GetPlayerAgreeState(leaveRoomWaitAgreePlayerInfos[0].Playerid) == 2) ? "已同意" : ((RoomManager.Instance.GetPlayerAgreeState(leaveRoomWaitAgreePlayerInfos[0].Playerid) == 3) ? "拒绝" : "等待同意"));
				this.psdView.txtPlayerName3.text = leaveRoomWaitAgreePlayerInfos[1].Nickname + " " + ((RoomManager.Instance.GetPlayerAgreeState(leaveRoomWaitAgreePlayerInfos[1].Playerid) == 2) ? "已同意" : ((RoomManager.Instance.GetPlayerAgreeState(leaveRoomWaitAgreePlayerInfos[1].Playerid) == 3) ? "拒绝" : "等待同意"));
			}
		}

		/// <summary>
		/// Called only through InvokeRepeating. At 0 it stays at 0 on each further tick, and it
		/// keeps ticking until the next ShowWindow cancels it.
		/// </summary>
		public void UpdateTime()
		{
			this.lastTime--;
			if (this.lastTime < 0)
			{
				this.lastTime = 0;
			}
			this.psdView.txtTime.text = this.lastTime.ToString();
		}

		/// <summary>
		/// Only forwards to the base class. The countdown is not cancelled here; ShowWindow cancels
		/// it on the next show.
		/// </summary>
		public override void HideWindow(Action action)
		{
			base.HideWindow(action);
		}
	}
}
