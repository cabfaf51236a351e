/*
 * Static helpers for a Unity game. Most of them spawn or despawn transforms from the single pool
 * named by GameConfig.POOL_NAME and attach the result under a given parent. The rest show or hide
 * the fixed and popup UI roots, open the common dialog window through UICenterMasterManager,
 * compare the clock with a fixed moment, send errors to TestConsole, dump raw responses to disk
 * and shorten nicknames.
 */
using Consolation;
using PathologicalGames;
using System;
using System.IO;
using TinyFrameWork;
using UnityEngine;

public class GameUtil
{
	public static bool IsShowLog;

	/// <summary>
	/// Remembers the last requested state so ShowGameStateUI only touches the UI roots on a change.
	/// It starts false, so a first call with false does nothing.
	/// </summary>
	private static bool isShowUI = false;

	public static bool HasPopupWindow()
	{
		return false;
	}

	public static Transform GetGameObjectFromPool(string name, Transform parent)
	{
		// The spawned instance is reparented, then its local position and scale are reset, so it
		// sits at the parent's origin at unit scale.
		Transform transform = PoolManager.Pools[GameConfig.POOL_NAME].Spawn(name);
		transform.parent = parent.transform;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		return transform;
	}

	public static Transform PlayEffect(string name, GameObject parent, float delTime = 2f, Transform despawnParent = null)
	{
		Transform transform = PoolManager.Pools[GameConfig.POOL_NAME].Spawn(name);
		// A delTime of zero or less skips the timed despawn, and the effect stays until
		// DespawnToPool is called. Otherwise it returns under despawnParent, or under
		// Engine.Instance's transform when that is null.
		if (delTime > 0f)
		{
			PoolManager.Pools[GameConfig.POOL_NAME].Despawn(transform, delTime, despawnParent != null ? despawnParent : Engine.Instance.transform);
		}
		transform.parent = parent.transform;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		return transform;
	}

	public static void DespawnToPool(Transform trans, Transform parent)
	{
		PoolManager.Pools[GameConfig.POOL_NAME].Despawn(trans, parent);
	}

	public static Transform PlayEffect(string name, GameObject parent, Vector3 position, float delTime = 2f)
	{
		Transform transform = PoolManager.Pools[GameConfig.POOL_NAME].Spawn(name);
		if (delTime > 0f)
		{
			// This overload always despawns under the tips panel. Its position is set in world
			// space after parenting.
			PoolManager.Pools[GameConfig.POOL_NAME].Despawn(transform, delTime, Engine.Instance.TipsPanel.transform);
		}
		transform.parent = parent.transform;
		transform.position = position;
		transform.localScale = Vector3.one;
		return transform;
	}

	public static Transform InstantiateFromPool(string name, GameObject parent, Vector3 position)
	{
		Transform transform = PoolManager.Pools[GameConfig.POOL_NAME].Spawn(name);
		transform.parent = parent.transform;
		transform.position = position;
		transform.localScale = Vector3.one;
		return transform;
	}

	public static void ShowGameStateUI(bool isShow)
	{
		if (isShowUI != isShow)
		{
			isShowUI = isShow;
			UICenterMasterManager.Instance.UIFixedWidowRoot.gameObject.SetActive(isShow);
			UICenterMasterManager.Instance.UIPopUpWindowRoot.gameObject.SetActive(isShow);
		}
	}

	public static void ShowTips(string msg)
	{
		GameUtil.ShowPopupTips(msg, "simple", null, null);
	}

	public static void ShowPopupTips(string msg, string type = "simple", Action okCallBack = null, Action closeCallBack = null)
	{
		ShowWindowData showWindowData = new ShowWindowData();
		WindowContextData_CommonDailog dialogData = new WindowContextData_CommonDailog();
		dialogData.msg = msg;
		dialogData.open_type = type;
		dialogData.cancelCallBack = closeCallBack;
		dialogData.okCallBack = okCallBack;
		showWindowData.contextData = dialogData;
		UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_CommonDailog, showWindowData);
	}

	public static bool IsAppTimeUp()
	{
		DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(2017, 1, 1, 0, 0, 0, 0));
		DateTime now = DateTime.Now;
		// A negative span means now is past the fixed moment, so the result stays true from then
		// on.
		TimeSpan timeSpan = dateTime - now;
		return timeSpan.TotalMilliseconds < 0.0;
	}

	public static void LogError(object msg)
	{
		// Null messages are dropped without logging.
		if (msg != null)
		{
			Singleton<TestConsole>.Instance.AddLog(msg.ToString(), string.Empty, LogType.Error);
		}
	}

	public static bool IsInGameScene()
	{
		return UICenterMasterManager.Instance.HasShowWindow(WindowID.WindowID_PPocket_Game);
	}

	public static void SaveProtoResponse(int commandCode, byte[] data)
	{
		if (IsShowLog)
		{
			// Writes one file per command code, and each call overwrites the previous file.
			File.WriteAllBytes(Application.persistentDataPath + "/result-" + commandCode + ".txt", data);
		}
	}

	public static string SubNickName(string str)
	{
		// Strings of four or fewer characters are returned unchanged, while "Alexander" becomes
		// "Alex".
		return (str.Length <= 4) ? str : str.Substring(0, 4);
	}
}
