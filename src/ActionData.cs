/*
 * Holds one step of queued playback: a short command code, its payload and a flag that marks it
 * finished. It also holds shared code tables for local steps, player actions and event names.
 */
using UnityEngine;

public class ActionData {
	public static short LOCAL_ACTION_LAST_FA_PAI = 1000;
	public static short LOCAL_ACTION_WHO_FAN_PAI = 1001;
	public static short LOCAL_ACTION_RESTART = 1002;
	public static short LOCAL_ACTION_CHANGE_BG = 1004;
	public static short LOCAL_ACTION_CHANGE_TALK_TYPE = 1005;
	public static short LOCAL_ACTION_GET_TXT_MSG = 1006;
	public static short LOCAL_ACTION_FA_PAI = 1007;
	public static short LOCAL_ACTION_TALK_BUBBLE = 1008;
	/// <summary>
	/// Values 2 to 7 match the GameConfig.CardType values of the same names.
	/// </summary>
	public static short GUO = 1;
	public static short CHI = 2;
	public static short PENG = 3;
	public static short HU = 4;
	public static short WEI = 5;
	public static short TI = 6;
	public static short PAO = 7;
	public static short LIU = 8;
	public static short SHUANGLONGQIANZHU = 9;
	public static short PAOBEIDPAI = 10;
	public static short LIU_NUM = 11;
	public static string ACTION_OVER = "ACTION_OVER";
	public static string GAME_OVER = "GAME_OVER";
	public static string ACTION_SELECTED_CHI = "ACTION_SELECTED_CHI";

	public short commandCode;
	public object resp;
	/// <summary>
	/// ActionManager sets this when ACTION_OVER arrives while this entry is current; a new entry
	/// starts as false.
	/// </summary>
	public bool isActionOver;

	public ActionData() {
		
	}
}
