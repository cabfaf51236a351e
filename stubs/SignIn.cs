// Stand-in for the social sign-in, share and GPS SDK glue (Example and ShareCodeController): the
// sign-in answers with this client's identity from settings (PlayerPrefs keys LOGIN_OPENID,
// LOGIN_NAME, LOGIN_HEAD, LOGIN_SEX; the head defaults to a picture of the server) as the SDK
// would, sharing writes what would be shared to share.txt of the data folder, and the position
// comes from the GPS_LAT and GPS_LNG settings.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Example : MonoBehaviour
{
    public static Example Instance { get { return Singleton<Example>.Instance; } }

    public void Login(Action onDone)
    {
        string openId = PlayerPrefs.GetString("LOGIN_OPENID", "player-" + Path.GetFileName(Application.persistentDataPath));
        var info = new Dictionary<string, string>
        {
            { "openid", openId },
            { "screen_name", PlayerPrefs.GetString("LOGIN_NAME", "Player") },
            { "profile_image_url", PlayerPrefs.GetString("LOGIN_HEAD", GameConfig.URL + "head/" + openId + ".png") },
            { "sex", PlayerPrefs.GetString("LOGIN_SEX", "1") },
            { "country", "" },
        };
        PlayerManager.Instance.OnGetWechatInfo(info);
        if (onDone != null) onDone();
    }

    internal static void Share(string what)
    {
        File.AppendAllText(Path.Combine(Application.persistentDataPath, "share.txt"), what + "\t" + PlayerManager.Instance.InvitShareMsg + "\n");
    }

    public void ShareScreen() { Share("screen"); }
    public void SharePicture() { Share("picture"); }

    public void GetGPS()
    {
        float lat, lng;
        if (float.TryParse(PlayerPrefs.GetString("GPS_LAT", ""), out lat) && float.TryParse(PlayerPrefs.GetString("GPS_LNG", ""), out lng))
            RoomManager.Instance.SetGPSData(lat, lng);
    }
}

public class ShareCodeController : MonoBehaviour
{
    public void GetGPS() { Example.Instance.GetGPS(); }
    public void SharePicture() { Example.Share("room " + RoomManager.Instance.RoomID + " " + RoomManager.Instance.GetRulesInfo()); }
}
