/*
 * Static game settings: card action types, resource and cache paths, server locations, a platform
 * name and display labels for actions.
 */
using UnityEngine;
public class GameConfig {
	public enum CardType
	{
		None = 0
		, Chi = 2
		, Peng = 3
		, Hu = 4
		, Wei = 5
		, Ti = 6
		, Pao = 7
	}
	public const string RUNTIME_GAME_DATA_NAME = "GameRuntimeData";
	public const string POOL_NAME = "Game";
	public const string CODE_VERSION = "0.0.1";
	public static string URL = "http://203.0.113.20:8080/";
	public const string LOCATION_METHOD = "user/getIPLocation?ip=";
	public static bool IS_UPDATE_CHECKED = false;
	public static string HOST = "http://192.168.1.167/QHHD/";
	public static string RES_CFG_NAME = "version.txt";
	public static string RES_VERSION_NAME = "config.xml";
	public static string RES_PATH = string.Empty;
	public static string ORIGNAL_RES_CFG_NAME = "orignal_version";
	public static string CACHE_ASSETS_PATH = Application.persistentDataPath + "/";
	/// <summary>
	/// StreamingPath builds this during static initialization: the jar:file URI form of the assets
	/// folder inside an Android package.
	/// </summary>
	public static string DATA_PATH = StreamingPath();
	public static string StreamingPath()
	{
		string path = "jar:file://" + Application.dataPath + "!/assets/";
		return path;
	}
	/// <summary>
	/// Eight entries; indices 2 to 7 line up with the CardType values, while 0 (None) and 1 give an
	/// empty label.
	/// </summary>
	public static string[] ACTION_NAME_ARR = new string[]{"", "", "吃", "碰", "胡", "偎", "提", "跑"};
	/// <summary>
	/// Always reports ANDROID, matching the Android-only path format above.
	/// </summary>
	public static string PLATFORM {
		get {
			return "ANDROID";
		}
	}
}
