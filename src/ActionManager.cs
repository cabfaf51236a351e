/*
 * Serializes game events so they play one at a time. Command notifications from CommandManager and
 * locally generated steps are wrapped in ActionData and appended to a queue. The head of the queue
 * is re-dispatched on this singleton as an event named by its command code as a string, and the
 * next entry only goes out when an ACTION_OVER event arrives. Until SetEnableAction(true) is
 * called, entries just accumulate. Leaving the room clears everything and disables playback again.
 */
using UnityEngine;
using System;
using Core.Src.Manager;
using System.Collections.Generic;

public class ActionManager : Singleton<ActionManager> {
	/// <summary>
	/// First-in, first-out: index 0 is the oldest entry, and entries are removed as they are fired.
	/// </summary>
	private List<ActionData> actionQuene = new List<ActionData>();
	private bool isEnableAction;

	/// <summary>
	/// The entry already dispatched; null when nothing is playing, so the next AddAction fires at
	/// once.
	/// </summary>
	private ActionData curActiveAction;

	public ActionManager() {

	}

	private void Start() {
		AddCommandListener();
		EventManager.instance.AddEventListener(Singleton<ActionManager>.Instance, ActionData.ACTION_OVER, OnEventActionOver);
		EventManager.instance.AddEventListener(Singleton<RoomManager>.Instance, LeaveRoom205Command.code.ToString(), OnLeaveRoomResponse);
	}

	/// <summary>
	/// After this, nothing from the old room plays, and SetEnableAction(true) is needed before
	/// anything new fires.
	/// </summary>
	private void OnLeaveRoomResponse(object[] args) {
		isEnableAction = false;
		curActiveAction = null;
		actionQuene.Clear();
	}

	/// <summary>
	/// args[0] is logged with ToString, so callers must pass at least one non-null argument. An
	/// event for an action already marked over is only logged and still advances the queue, and
	/// advancing here ignores isEnableAction.
	/// </summary>
	private void OnEventActionOver(object[] args) {
		if(curActiveAction == null) {
			if(GameUtil.IsShowLog) GameUtil.LogError("   curActiveAction is NULL!!!!!!!!!!!!!!!!!");
			return;
		}

		if(curActiveAction.isActionOver) {
			if(GameUtil.IsShowLog) GameUtil.LogError("   curActiveAction is isActionOver!!!!!!!!!!!!!!!!!");
		}

		if(GameUtil.IsShowLog) GameUtil.LogError(string.Format("<color=yellow>ActionManager ActionOver commandCode: {0} , msg: {1}.</color>", curActiveAction.commandCode.ToString(), args[0].ToString()));
		
		curActiveAction.isActionOver = true;
		if(actionQuene.Count > 0) {
			fireNewAction();
		}else {
			curActiveAction = null;
				if(GameUtil.IsShowLog) GameUtil.LogError(this + " !!!!!!!!!!!!!!!!!!!!!!!! NO MORE ACTION !!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		}
	}

	/// <summary>
	/// Does nothing on an empty queue. For example, a head entry with code 1001 goes out as event
	/// "1001" with its resp as the only argument.
	/// </summary>
	private void fireNewAction() {
		if(actionQuene.Count > 0) {
			curActiveAction = actionQuene[0];
			actionQuene.RemoveAt(0);
			if(GameUtil.IsShowLog) GameUtil.LogError(this + "  Fire New Action : " + curActiveAction.commandCode + "   resp: "+curActiveAction.resp);

			EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, curActiveAction.commandCode.ToString(), new object[]{curActiveAction.resp});
		}
	}

	/// <summary>
	/// Handlers receive args[0] as the code and args[1] as the payload; codes 302, 311, 312 and 313
	/// get special handling.
	/// </summary>
	private void AddCommandListener() {

		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, ReadyGame301Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, FaPai302Command.code.ToString(), OnAdd302CommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, ChuPai304Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, FanPai305Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, DealPai306Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, BalanceOne307Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, BalanceAll308Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, WhoChuPai309Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, TipChiPengHu310Command.code.ToString(), AddCommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, WhoFanPai311Command.code.ToString(), OnAdd311CommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, TipClose312Command.code.ToString(), OnAdd312CommandAction);
		EventManager.instance.AddEventListener(Singleton<CommandManager>.Instance, ReOnline313Command.code.ToString(), OnAdd313CommandAction);
	}

	/// <summary>
	/// When enabled, reconnect drops the current and pending actions so it plays first and at once.
	/// When disabled, it waits behind what is already queued.
	/// </summary>
	private void OnAdd313CommandAction(object[] args) {
		if(isEnableAction) {
			curActiveAction = null;
			actionQuene.Clear();
			AddAction((short)args[0] , args[1]);
		}else {
			AddAction((short)args[0] , args[1]);
		}
	}

	/// <summary>
	/// Iterates backwards so removals don't shift unvisited indices. The 312 itself is never
	/// queued; it is dispatched directly only when a 310 is playing.
	/// </summary>
	private void OnAdd312CommandAction(object[] args) {
		for (int i = actionQuene.Count - 1; i >= 0; i--) {
			if(actionQuene[i].commandCode == TipChiPengHu310Command.code) {
				actionQuene.Remove(actionQuene[i]);
			}
		}

		if(curActiveAction != null && curActiveAction.commandCode == TipChiPengHu310Command.code) {
			EventManager.instance.DispatchEvent(Singleton<ActionManager>.Instance, TipClose312Command.code.ToString(), new object[0]);
		}
	}

	/// <summary>
	/// Queues two entries with the same payload, so the local LAST_FA_PAI step plays only after the
	/// 302 step ends; args[0] is ignored.
	/// </summary>
	private void OnAdd302CommandAction(object[] args) {
		AddAction(FaPai302Command.code , args[1]);
		AddAction(ActionData.LOCAL_ACTION_LAST_FA_PAI , args[1]);
	}

	/// <summary>
	/// The 311 code itself is never queued; the local WHO_FAN_PAI code replaces it.
	/// </summary>
	private void OnAdd311CommandAction(object[] args) {
		AddAction(ActionData.LOCAL_ACTION_WHO_FAN_PAI , args[1]);
	}

	/// <summary>
	/// args[0] must be a boxed short; a boxed int would make the cast throw InvalidCastException.
	/// </summary>
	public void AddCommandAction(object[] args) {
		if(GameUtil.IsShowLog) GameUtil.LogError(this + "  AddCommandAction  :" + args[0] + "    " + args[1]);
		AddAction((short)args[0] , args[1]);
	}

	/// <summary>
	/// When enabled and idle, the new entry fires at once; a second call while that one plays only
	/// waits in the queue.
	/// </summary>
	public void AddAction(short code , object resp) {
		if(GameUtil.IsShowLog) GameUtil.LogError(this + " Add New Command Action : "+ code + "   resp: " + resp + "   " + (curActiveAction == null ? string.Empty : " Current Active Action : "+ curActiveAction.commandCode + "   resp: " + curActiveAction.resp));
		
		ActionData action = new ActionData();
		action.resp = resp;
		action.commandCode = code;
		actionQuene.Add(action);
		
		if(!isEnableAction) {
			if(GameUtil.IsShowLog) GameUtil.LogError(this + "  GamePanel Not Ready wait...........................");
		}else {
			if(curActiveAction == null || curActiveAction.isActionOver) {
				fireNewAction();	
			}
		}
	}

	/// <summary>
	/// Passing false only stops new additions from firing; a playing action still advances the
	/// queue when ACTION_OVER arrives.
	/// </summary>
	public void SetEnableAction(bool isEnable) {
		if(GameUtil.IsShowLog) GameUtil.LogError(this + "-------------------------GamePanel Ready Start Action--------------------------");

		isEnableAction = isEnable;
		// Flushes whatever queued up before the screen was ready, starting with the oldest entry,
		// unless actions are disabled or one is still playing.
		if(isEnable && (curActiveAction == null || curActiveAction.isActionOver)) {
			fireNewAction();
		}
	}
	
	/// <summary>
	/// Only pending entries are checked, so once the 308 has been fired this returns false.
	/// </summary>
	public bool IsGameOver() {
		for (int i = actionQuene.Count - 1; i >= 0; i--) {
			if(actionQuene[i].commandCode == BalanceAll308Command.code) {
				return true;
			}
		}
		return false;
	}
}
