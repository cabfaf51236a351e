/*
 * Keeps the local player's identity and account state: profile fields live in PlayerPrefs, and the
 * player id, gold, coin, invite and share data come from server JSON. Login goes through
 * OnGetWechatInfo or ReLogin, which POST to GameConfig.URL; OnGetPlayerInfoBack then stores the
 * player data, chains UpdatePlayerInfo and starts chat. After that it either reconnects the socket
 * to an interrupted room or opens the main windows. Results go out as EventManager events named by
 * the static strings, with this singleton as sender. The other requests (history, system messages,
 * update check, code bundle download) follow the same pattern: a BestHTTP callback checks HTTP 200
 * and a JSON "status" of "1", then dispatches an event or shows a window.
 */
using System;
using System.Collections.Generic;
using BestHTTP;
using UnityEngine;
using LitJson;

using TinyFrameWork;
using System.IO;
using Core.Src.Manager;

public class PlayerManager : Singleton< PlayerManager> {

    private string _uuid;
    private string _sex;
    /// <summary>
    /// Only a server-sent "recommand" of "0" makes hasRecommand false; any other stored value,
    /// including the initial one, reads as true.
    /// </summary>
    private string _hasRecommand = string.Empty;

    /// <summary>
    /// Gold and coin are set only from server responses and parsed with int.Parse; the Gold and
    /// Coin getters widen them to long.
    /// </summary>
    private int _gold;
    private int _coin;

    private JsonData _playerData;
    /// <summary>
    /// Stays -1 until SetPlayerData or SetPlayerID runs, so SendInvitCode and
    /// TalkingDataAccountStatics send "-1" if called before login.
    /// </summary>
    private long _playerId = -1;

    /// <summary>
    /// Filled from saved prefs in Start when a uuid exists, and replaced wholesale by
    /// SetWeChatInfo.
    /// </summary>
    Dictionary<string, string> wechatInfo = new Dictionary<string, string>();

    /// <summary>
    /// Listeners subscribe to EventManager by these strings; each dispatch passes
    /// PlayerManager.Instance as the sender.
    /// </summary>
    public static string LOGIN_ERROR = "Login_Error";   // 登录失败
    public static string LOGIN_SUCCESS = "Login_Success"; // 登录成功
    public static string UPDATE_INFO_SUCCESS = "UPDATE_INFO_SUCCESS"; // 拉取个人数据
    public static string HISTORY_MATCH_BACK = "HISTORY_MATCH_BACK"; // 历史对局数据返回
    public static string SYSTEM_MSG_BACK = "SYSTEM_MSG_BACK"; // 跑马灯系统消息返回
    public static string INVITE_CODE_BACK = "INVITE_CODE_BACK"; // 邀请码返回


    /// <summary>
    /// NickName and HeadImgURL read PlayerPrefs on every call with no cache, so they reflect
    /// SetWeChatInfo at once and read empty after Clean.
    /// </summary>
    public string NickName {
        get {
            return PlayerPrefs.GetString("screen_name", string.Empty);
        }
    }

    public string HeadImgURL {
        get {
            return PlayerPrefs.GetString("profile_image_url", string.Empty);
        }
    }

    /// <summary>
    /// Caches the first non-empty "uuid" pref in _uuid; SetPlayerData writes the pref but not the
    /// field, so an already cached value is kept until Clean empties it.
    /// </summary>
    public string UUID {
        get {
            if (string.IsNullOrEmpty (_uuid)) {
                _uuid = PlayerPrefs.GetString ("uuid", string.Empty);
            }
            return _uuid;
        }
    }

    /// <summary>
    /// Falls back to "1" when no "sex" pref exists and caches once non-empty; Clean clears neither
    /// the field nor the pref.
    /// </summary>
    public string SEX {
        get {
            if(string.IsNullOrEmpty (_sex)) {
                _sex = PlayerPrefs.GetString ("sex", "1");
            }
            return _sex;
        }
    }

    public bool hasRecommand {
        get {
            return _hasRecommand != "0";
        }
    }

    public long PlayerID {
        get {
            return _playerId;
        }
    }

    public long Gold {
        get {
            return _gold;
        }
    }

    public long Coin {
        get {
            return _coin;
        }
    }

    /// <summary>
    /// Set by the login callback only when the response data has an "ip" entry.
    /// </summary>
    public string PlayerIP { get; internal set; }

    public string InvitShareMsg { get; private set; }

    public void SetPlayerID(long id) {
        _playerId = id;
    }

    /// <summary>
    /// Expects "playid" as a numeric string and a "uuid" entry; long.Parse throws on anything else,
    /// and then the uuid is not saved. Saving the uuid is what lets isExistUUID and ReLogin work on
    /// a later launch.
    /// </summary>
    public void SetPlayerData(JsonData data) {
        _playerData = data;
        SetPlayerID (long.Parse (_playerData ["playid"].ToString ()));

        // 顺便记录uuid
        PlayerPrefs.SetString ("uuid",_playerData ["uuid"].ToString ());

    }

    /// <summary>
    /// Start rebuilds wechatInfo from saved prefs, then InvokeRepeating calls GetPaoMaMsg first
    /// after 300 seconds and every 300 seconds after that, each time fetching type "2" system
    /// messages.
    /// </summary>
    void Start()
    {
        if(isExistUUID())
        {
            wechatInfo.Add ("screen_name",PlayerPrefs.GetString("screen_name",string.Empty));
            wechatInfo.Add ("profile_image_url", PlayerPrefs.GetString("profile_image_url",string.Empty));
            wechatInfo.Add ("countrycity", PlayerPrefs.GetString("countrycity",string.Empty));
        }
        InvokeRepeating("GetPaoMaMsg" , 300 , 300 );
    }

    void GetPaoMaMsg()
    {
        GetSystemMSG("2");
    }

    public bool isExistUUID()
    {
        return !string.IsNullOrEmpty(PlayerPrefs.GetString ("uuid", string.Empty));
    }

    // 使用uuid来登录
    public void ReLogin()
    {
        // ReLogin posts only the saved uuid to "user/re_login". Because the function name is not
        // "third_login", SetWeChatInfo is skipped and the stored profile is kept. With no uuid,
        // nothing is sent and no event fires.
        string uuid = PlayerPrefs.GetString ("uuid", string.Empty);
        if (!string.IsNullOrEmpty (uuid)) {
            Dictionary<string,string> data = new Dictionary<string,string> ();
            data.Add ("uuid", uuid);
            OnGetWechatInfo (data,"re_login");
        } else {
        }
    }

    public void UpdatePlayerInfo()
    {
        // Posts the UUID property, so it relies on a uuid already in the field or in prefs; the
        // reply refreshes gold, coin, recommand and share but never the player id.
        HTTPRequest req = new HTTPRequest(new Uri(GameConfig.URL + "/user/getinfo") , HTTPMethods.Post , OnUpdatePlayerInfoBack);
        req.AddField("uuid", UUID);

        if(GameUtil.IsShowLog)GameUtil.LogError("-----UpdatePlayerInfo---------: " + UUID);

        req.Send();
    }

    void OnUpdatePlayerInfoBack(HTTPRequest originalRequest, HTTPResponse response)
    {
        if (response == null)
        {
            return;
        }
        if(GameUtil.IsShowLog)GameUtil.LogError("-----OnUpdatePlayerInfoBack---------: " + response.DataAsText);
        // The body is parsed before StatusCode is checked, so it must be JSON for every status
        // that arrives.
        JsonData playerData = JsonMapper.ToObject(new JsonReader(response.DataAsText));
        // Both HTTP 200 and status "1" are required; otherwise nothing changes and no event fires.
        if (response.StatusCode == 200 && playerData["status"].ToString() == "1")
        {
            // Unlike the login callback, gold and coin are read here without first checking Keys.
            _gold = int.Parse(playerData["data"]["gold"].ToString());
            _coin = int.Parse(playerData["data"]["coin"].ToString());

            if (playerData["data"].Keys.Contains("recommand"))
            {
                _hasRecommand = playerData["data"]["recommand"].ToString();
            }

            if (playerData["data"]["share"]!=null) {
                PlayerManager.Instance.InvitShareMsg = playerData["data"]["share"].ToString();
            }
            if(GameUtil.IsShowLog)GameUtil.LogError(_gold + "-----OnUpdatePlayerInfoBack---------" +  _coin);

            // Dispatched after the fields are updated, so listeners reading Gold, Coin or
            // hasRecommand see the new values.
            EventManager.instance.DispatchEvent (PlayerManager.Instance, UPDATE_INFO_SUCCESS);
        }
        else
        {
        }
    }

    public void SendInvitCode(string code)
    {
        TalkingDataGA.OnEvent("SendInvitCode",null);
        // Identifies the player by PlayerID, so it needs a finished login.
        HTTPRequest req = new HTTPRequest(new Uri(GameConfig.URL + "user/recommand"), HTTPMethods.Post, OnSendInvitCodeBack);
        req.AddField("playerid", PlayerID.ToString());
        req.AddField("recommand", code);

        req.Send();
    }

    void OnSendInvitCodeBack(HTTPRequest originalRequest, HTTPResponse response)
    {
        if (response == null)
        {
            return;
        }
        JsonData playerData = JsonMapper.ToObject(new JsonReader(response.DataAsText));
        // Success sends INVITE_CODE_BACK with true, then UpdatePlayerInfo refetches so
        // hasRecommand picks up the server's new value. Failure shows the server's "msg" and sends
        // false. A null response sends no event at all.
        if (response.StatusCode == 200 && playerData["status"].ToString() == "1")
        {
            // 成功
            EventManager.instance.DispatchEvent (PlayerManager.Instance, INVITE_CODE_BACK,true);
            GameUtil.ShowTips("邀请码输入成功！");
            UpdatePlayerInfo();
        }
        else
        {
            // 错误显示
            if(GameUtil.IsShowLog)GameUtil.LogError("--------1111--------------");
            GameUtil.ShowTips(playerData["msg"].ToString());
            EventManager.instance.DispatchEvent (PlayerManager.Instance, INVITE_CODE_BACK,false);
        }
    }

    #region 微信登录处理

    /// <summary>
    /// Stores the caller's dictionary itself as wechatInfo and copies four profile fields into
    /// PlayerPrefs. Each field accepts one of two key names, and the first listed wins. For
    /// example, {"name":"A","iconurl":"u"} saves screen_name "A" and profile_image_url "u". A field
    /// with neither key keeps its old pref.
    /// </summary>
    private void SetWeChatInfo(Dictionary<string, string> message)
    {
        wechatInfo = message;
        if(wechatInfo.ContainsKey("screen_name"))
        {
            PlayerPrefs.SetString("screen_name",wechatInfo["screen_name"].ToString());
        }else if(wechatInfo.ContainsKey("name"))
        {
            PlayerPrefs.SetString("screen_name",wechatInfo["name"].ToString());
        }
            
        if(wechatInfo.ContainsKey("profile_image_url"))
        {
            PlayerPrefs.SetString("profile_image_url",wechatInfo["profile_image_url"].ToString());
        }else if(wechatInfo.ContainsKey("iconurl"))
        {
            PlayerPrefs.SetString("profile_image_url",wechatInfo["iconurl"].ToString());
        }

        if(wechatInfo.ContainsKey("sex"))
        {
            PlayerPrefs.SetString("sex",wechatInfo["sex"].ToString());
        }else if(wechatInfo.ContainsKey("gender"))
        {
            PlayerPrefs.SetString("sex",wechatInfo["gender"].ToString());
        }

        if(wechatInfo.ContainsKey("country"))
        {
            PlayerPrefs.SetString("countrycity",wechatInfo["country"].ToString());
        }else if(wechatInfo.ContainsKey("countrycity"))
        {
            PlayerPrefs.SetString("countrycity",wechatInfo["countrycity"].ToString());
        }
    }

    /// <summary>
    /// Every entry of message becomes a POST form field, sent to "user/" plus function; the default
    /// "third_login" also saves the profile locally first.
    /// </summary>
    public void OnGetWechatInfo(Dictionary<string,string> message,string function = "third_login")
    {
        if(function == "third_login")
        {
            SetWeChatInfo(message);
        }

        if(GameUtil.IsShowLog)GameUtil.LogError("-----------OnGetWechatInfo------" + GameConfig.URL + "user/" + function);
        HTTPRequest req = new HTTPRequest (new Uri (GameConfig.URL + "user/" + function), HTTPMethods.Post, OnGetPlayerInfoBack);
        foreach(KeyValuePair<string,string> item in message)
        {
            req.AddField (item.Key, item.Value);
        }
        req.Send ();
    }

    private void OnGetPlayerInfoBack (HTTPRequest req, HTTPResponse resp){
        // No response or a failed status is a login error; its body may not be JSON.
        if (resp == null || resp.StatusCode != 200) {
            EventManager.instance.DispatchEvent (PlayerManager.Instance, LOGIN_ERROR);
            return;
        }
        if(GameUtil.IsShowLog)GameUtil.LogError(" OnGetPlayerInfoBack    Resp data : " + resp.DataAsText);
        // A non-200 status never reaches this line, so the later 200 check always holds here.
        JsonData playerData = JsonMapper.ToObject (new JsonReader (resp.DataAsText));
        if (resp.StatusCode == 200 && playerData["status"].ToString () == "1") {

            // SetPlayerData must run before UpdatePlayerInfo, since it saves the uuid pref that
            // UUID falls back to when _uuid is still empty.
            Singleton<PlayerManager>.Instance.SetPlayerData (playerData["data"]);
            UpdatePlayerInfo ();

            Singleton<GCloudChatManager>.Instance.Init ();


            if (playerData["data"]["ip"] != null) {
                PlayerManager.Instance.PlayerIP = playerData["data"]["ip"].ToString();
            }
            if (playerData["data"]["share"]!=null) {
                PlayerManager.Instance.InvitShareMsg = playerData["data"]["share"].ToString();
            }

            // Gold and coin from the login data are applied only when present; the
            // UpdatePlayerInfo reply may arrive later and overwrite them.
            if(playerData["data"].Keys.Contains ("gold"))
            {
                _gold = int.Parse (playerData ["data"] ["gold"].ToString ());
            }
            if(playerData["data"].Keys.Contains ("coin"))
            {
                _coin = int.Parse (playerData ["data"] ["coin"].ToString ());
            }

            // A "showlog" of "1" turns on the test console and GameUtil logging; any other value
            // turns both off.
            if(playerData["data"].Keys.Contains ("showlog"))
            {
                Singleton<Consolation.TestConsole>.Instance.visible = (playerData ["data"] ["showlog"].ToString () =="1");
                GameUtil.IsShowLog = Singleton<Consolation.TestConsole>.Instance.visible;
            }

            if(playerData["data"].Keys.Contains ("recommand"))
            {
                _hasRecommand = playerData ["data"] ["recommand"].ToString ();
            }

            // 获得中断房间id后就直接短线重连
            if (playerData ["data"] ["room"] != null) {
                // Rejoining needs "server" and "port" alongside "room"; the port goes through
                // int.Parse before SocketManager.Connect.
                RoomManager.Instance.curJoinRoomID = playerData ["data"] ["room"].ToString();
                SocketManager.instance.Connect (playerData ["data"] ["server"].ToString (), int.Parse (playerData ["data"] ["port"].ToString ()));
            } else {
                // With no room to resume, all windows are hidden and the two main windows are
                // shown after a delay of 1 on the engine object.
                DelayController.Delay (Engine.Instance.gameObject, obj => {
                    UICenterMasterManager.Instance.HideAllWindow();
                    UICenterMasterManager.Instance.ShowWindow (WindowID.WindowID_PPocket_MainBGContent,null);
                    UICenterMasterManager.Instance.ShowWindow (WindowID.WindowID_PPocket_MainEnter,null);
                } , 1);
                
            }

            // Fetches system messages 2 seconds after login, rather than waiting for the first
            // 300-second repeat set in Start.
            Invoke ("GetPaoMaMsg" ,2);
            TalkingDataAccountStatics ();
            // UPDATE_INFO_SUCCESS and then LOGIN_SUCCESS fire before the UpdatePlayerInfo request
            // started above has answered.
            EventManager.instance.DispatchEvent (PlayerManager.Instance, UPDATE_INFO_SUCCESS);

            EventManager.instance.DispatchEvent (PlayerManager.Instance, LOGIN_SUCCESS);

        } else {
            EventManager.instance.DispatchEvent (PlayerManager.Instance, LOGIN_ERROR);
        }

    }
    #endregion

    private void TalkingDataAccountStatics(){
        // The TalkingData account is keyed by the player id; gender maps SEX "1" to male and every
        // other value to female.
        TDGAAccount account = TDGAAccount.SetAccount (PlayerID.ToString());
        account.SetAccountName (NickName);
        account.SetGender (SEX=="1"?Gender.MALE:Gender.FEMALE);
    }

    /// <summary>
    /// 获取一次历史比赛记录数据
    /// </summary>
    public void GetHistoryMatch(){
        // Posts the UUID; the reply's "data" node goes out unchanged as the HISTORY_MATCH_BACK
        // payload.
        HTTPRequest req = new HTTPRequest (new Uri (GameConfig.URL + "user/record"), HTTPMethods.Post, OnGetHistoryMatchBack);
        req.AddField ("uuid", UUID);
        req.Send ();
    }

    private void OnGetHistoryMatchBack (HTTPRequest req, HTTPResponse resp){
        if (resp == null) {
            return;
        }
        JsonData msgData = JsonMapper.ToObject (new JsonReader (resp.DataAsText));
        if (resp.StatusCode == 200 && msgData["status"].ToString () == "1") {
            EventManager.instance.DispatchEvent (PlayerManager.Instance, HISTORY_MATCH_BACK , msgData["data"]);
        } else {
        }
    }

    /// <summary>
    /// 获取系统消息
    /// </summary>
    public void GetSystemMSG(string type = "1"){

        HTTPRequest req = new HTTPRequest (new Uri (GameConfig.URL + "app/newslist"), HTTPMethods.Post, OnGetSystemMSGBack);
        if(GameUtil.IsShowLog)GameUtil.LogError(req.Uri.ToString());
        // "type" chooses the message kind; Start and the update check ask for "2", while the
        // default is "1".
        req.AddField ("plat",GameConfig.PLATFORM);
        req.AddField ("type",type);
        req.AddField ("channel","all");
        req.Send ();
    }

    private void OnGetSystemMSGBack (HTTPRequest req, HTTPResponse resp){
        if (resp == null) {
            return;
        }
        if(GameUtil.IsShowLog)GameUtil.LogError(" OnGetSystemMSGBack    Resp data : " + resp.DataAsText);
        JsonData msgData = JsonMapper.ToObject (new JsonReader (resp.DataAsText));
        if (resp.StatusCode == 200 && msgData["status"].ToString () == "1") {

            // 没有数据就终止执行
            if(msgData["data"].Count == 0)
            {
                return;
            }

            EventManager.instance.DispatchEvent (PlayerManager.Instance, PlayerManager.SYSTEM_MSG_BACK,msgData["data"]);

            // The same data list is handed to the scrolling message window through its context
            // data.
            ShowWindowData showData = new ShowWindowData();
            WindowContextData_PaoMa _data = new WindowContextData_PaoMa();
            _data.msgList = msgData["data"];
            showData.contextData = _data;
            UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_PaoMa, showData);

        } else {
        }

    }


    /// <summary>
    /// 获取游戏更新地址
    /// </summary>
    public void GetUpdateVersion(){

        // The server decides from the platform, app version and code version whether an update
        // exists.
        HTTPRequest req = new HTTPRequest (new Uri (GameConfig.URL + "app/check_update"), HTTPMethods.Post, OnGetUpdateVersionBack);
        req.AddField ("plat",GameConfig.PLATFORM);
        req.AddField ("version",Application.version);
        req.AddField ("code_version",GameConfig.CODE_VERSION);
        req.AddField ("channel","all");
        req.Send ();
    }

    /// <summary>
    /// Whenever a response arrives, GetSystemMSG("2") runs after this callback, whether or not the
    /// status check or the update prompt succeeds.
    /// </summary>
    private void OnGetUpdateVersionBack (HTTPRequest req, HTTPResponse resp){
        if (resp == null) {
            return;
        }
        if(GameUtil.IsShowLog)GameUtil.LogError(" OnGetUpdateVersionBack    Resp data : " + resp.DataAsText);
        JsonData playerData = JsonMapper.ToObject (new JsonReader (resp.DataAsText));
        if (resp.StatusCode == 200 && playerData["status"].ToString () == "1") {

            // 更新检查
            GameConfig.IS_UPDATE_CHECKED = true;
            // Compared against "True", the text a JSON boolean true gives through ToString.
            if(playerData ["data"] ["update"].ToString () == "True")
            {
                // 有新版本 提示更新
                ShowWindowData showData = new ShowWindowData();
                WindowContextData_CommonDailog _data = new WindowContextData_CommonDailog();
                if(playerData ["data"] ["message"] != null)
                {
                    _data.msg = playerData ["data"] ["message"].ToString ();
                }else{
                    _data.msg = "版本更新,点击确定下载更新!";
                }
                _data.open_type = "simple";
                _data.isAutoClose = false;
                showData.contextData = _data;
                // The lambda captures playerData, so "url" is read only when the player confirms
                // the dialog.
                _data.okCallBack = ()=>{
                    Application.OpenURL(playerData ["data"] ["url"].ToString ());
                    
                };
                UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_CommonDailog, showData);
            }

        }
        // 获取跑马灯消息
        GetSystemMSG("2");
    }
    /// <summary>
    /// 下载更新代码资源包
    /// </summary>
    public void GetUpdateCodeAssets(string assetUrl){

        // Uses a plain GET to the full URL given, not GameConfig.URL.
        HTTPRequest req = new HTTPRequest (new Uri (assetUrl), HTTPMethods.Get, OnGetUpdateCodeAssetBack);
        req.Send ();
    }

    private void OnGetUpdateCodeAssetBack (HTTPRequest req, HTTPResponse resp){
        if (resp == null) {
            return;
        }
        if(GameUtil.IsShowLog)GameUtil.LogError("OnGetUpdateCodeAssetBack: " + resp.Data.Length);
        if (resp.StatusCode == 200) {
            // Overwrites code.zip in persistentDataPath with the raw body; any non-200 status
            // writes nothing.
            File.WriteAllBytes(Application.persistentDataPath + "/code.zip" , resp.Data);
        }
    }

    /// <summary>
    /// Clean clears the cached uuid and the saved profile prefs, so isExistUUID then returns false;
    /// sex, player id, gold and coin stay as they were.
    /// </summary>
    public void Clean()
    {
        _uuid = string.Empty;
        PlayerPrefs.DeleteKey("uuid");
        PlayerPrefs.DeleteKey("screen_name");
        PlayerPrefs.DeleteKey("profile_image_url");
        PlayerPrefs.DeleteKey("countrycity");
    }

}

/// <summary>
/// Plain field holder whose names match the prefs keys that SetWeChatInfo writes.
/// </summary>
public class WeChatResponse
{
    public string screen_name;
    public string openid;
    public string profile_image_url;
    public string countrycity;
}
