/*
 * Shows the end-of-room totals popup. After the PrefabCreator builds the prefab, OnPSDUICreated
 * attaches GameResultView, hides its template row and wires the buttons. Back dispatches
 * ACTION_OVER and then GAME_OVER; Share captures the screen. It also finds the room label and the
 * player grid. Each ShowWindow first destroys the earlier rows. It then takes the
 * BalanceAllResponse from a WindowContextData_BalanceAll context, or parses it from a file under
 * persistentDataPath otherwise. Next it builds one pooled row per balance in a sorted order, logs
 * an analytics event with the room ID and shows the room number.
 */
using System;
using System.Collections.Generic;
using Core.Src.Manager;
using Google.Protobuf.Collections;
using UnityEngine;

namespace TinyFrameWork
{
	public class GameResultWindow : UIBaseWindow
	{
		private PrefabCreator psdUI;
		private GameResultView psdView;
		private UILabel txtRoomNumber;
		private UIGrid gridPlayerGroup;
		private BalanceAllResponse respData;

		protected override void SetWindowId()
		{
			this.ID = WindowID.WindowID_PPocket_GameResult;
		}

		public override void InitWindowOnAwake()
		{
			base.InitWindowOnAwake();
			this.InitWindowCoreData();
			this.psdUI = GameUtility.FindDeepChild<PrefabCreator>(base.gameObject, "PSD", true);
			this.psdUI.PrefabPath = "UI/PSD/GameResult.psd";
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
			this.psdView = this.psdUI.gameObject.AddComponent<GameResultView>();
			// The template row from the prefab is hidden; the visible rows come from the pool in
			// CreatePlayerInfo.
			this.psdView.gameresultlplayerinfoInfo.gameObject.SetActive(false);
			this.psdView.btnBackClicked = delegate (GameObject obj)
			{
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER, new object[]
				{
					"UIGamePanel CountAllWindow"
				});
				EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.GAME_OVER, new object[0]);
			};
			this.psdView.btnShareClicked = delegate (GameObject obj)
			{
				Example.Instance.ShareScreen();
			};
			// Searched from the window's own GameObject rather than the view, so these nodes can
			// sit anywhere under the window.
			this.txtRoomNumber = GameUtility.FindDeepChild<UILabel>(base.gameObject, "txtRoomNumber", true);
			this.gridPlayerGroup = GameUtility.FindDeepChild<UIGrid>(base.gameObject, "playerGrid", true);
		}

		public override void ShowWindow(BaseWindowContextData contextData)
		{
			base.ShowWindow(contextData);
			Example.Instance.GetGPS();
			this.reset();
			// A context of any other type gives null here and leads to the file fallback below.
			WindowContextData_BalanceAll balanceAllData = contextData as WindowContextData_BalanceAll;
			if (balanceAllData != null)
			{
				this.respData = balanceAllData.resp;
			}
			else
			{
				// Reads the response from a file in persistentDataPath. ReadAllBytes throws if the
				// file is not there.
				this.respData = BalanceAllResponse.Parser.ParseFrom(System.IO.File.ReadAllBytes(Application.persistentDataPath + "/result-308.txt"));
			}
			if (GameUtil.IsShowLog)
			{
				GameUtil.LogError(this.respData);
			}
			this.updateTotalInfo();
			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("RoomID", RoomManager.Instance.RoomID);
			TalkingDataGA.OnEvent("GameResult", dict);
			this.txtRoomNumber.text = "游戏号：" + RoomManager.Instance.RoomID.ToString();
		}

		private void reset()
		{
			// Without includeInactive, GetComponentsInChildren skips inactive objects, so the
			// hidden template row is not collected. Destroy takes effect at the end of the frame,
			// so old rows still exist while the new ones are added in this same call.
			GameResultlPlayerView[] rows = base.gameObject.GetComponentsInChildren<GameResultlPlayerView>();
			for(int i = rows.Length - 1; i >= 0; i--)
			{
				UnityEngine.Object.Destroy(rows[i].gameObject);
			}
		}

		private void updateTotalInfo()
		{
			// Sorting a clone leaves respData.Balans in its received order.
			RepeatedField<BalanceAllBO> sortedBalances = this.respData.Balans.Clone();
			this.BubbleSort(sortedBalances);
			// Row order: lowest Point, then highest, then the rest in ascending order. For points
			// 5, -3, 10 and 0, the sorted list is -3, 0, 5, 10, and the rows show -3, 10, 0, 5.
			this.CreatePlayerInfo(sortedBalances[0]);
			this.CreatePlayerInfo(sortedBalances[sortedBalances.Count - 1]);
			for(int i = 1; i < sortedBalances.Count - 1; i++)
			{
				this.CreatePlayerInfo(sortedBalances[i]);
			}
			this.psdView.spShooter1.gameObject.SetActive(false);
			this.psdView.spShooter2.gameObject.SetActive(false);
			// repositionNow makes the grid lay out the new children on its next update.
			this.gridPlayerGroup.repositionNow = true;
		}

		private void CreatePlayerInfo(BalanceAllBO balanceAllBO)
		{
			Transform rowTrans = GameUtil.GetGameObjectFromPool("GameResultlPlayerInfo", this.gridPlayerGroup.transform);
			// Adding the component runs its OnEnable and InitView at once on an active object,
			// which fills txtID and the other fields used on the following lines.
			GameResultlPlayerView rowView = rowTrans.gameObject.AddComponent<GameResultlPlayerView>();
			rowView.txtID.text = "ID:" + balanceAllBO.Playerid;
			rowView.txtNickName.text = balanceAllBO.Nick;
			rowView.inputTotalScore.text = balanceAllBO.Point.ToString();
			rowView.inputHuCount.text = balanceAllBO.Hunum.ToString();
			rowView.inputSelfNum.text = balanceAllBO.Zimonum.ToString();
			rowView.inputShootCount.text = balanceAllBO.Paonum.ToString();
			rowView.texHead.gameObject.AddComponent<HeadTextureLoader>().LoadTexture(balanceAllBO.Head, balanceAllBO.Playerid.ToString(), 0);
			// The marker shows only on the row whose player ID equals the room creator.
			rowView.spHouseholder.gameObject.SetActive(balanceAllBO.Playerid == RoomManager.Instance.RoomCreator);
		}

		/// <summary>
		/// Sorts in place in ascending Point order. Pass i moves the largest remaining entry to
		/// index Count-1-i. Entries swap only on a strict greater-than, so players with equal
		/// points keep their relative order.
		/// </summary>
		public void BubbleSort(RepeatedField<BalanceAllBO> arry)
		{
			for(int i = 0; i < arry.Count; i++)
			{
				for(int j = 0; j < arry.Count - 1 - i; j++)
				{
					if (arry[j].Point > arry[j + 1].Point)
					{
						BalanceAllBO value = arry[j + 1];
						arry[j + 1] = arry[j];
						arry[j] = value;
					}
				}
			}
		}
	}
}
