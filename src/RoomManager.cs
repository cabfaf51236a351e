/*
 * Keeps the client's view of the current room as a singleton: room id, chat room id, creator, the
 * server's rule list and a player table keyed by player id. Creating or joining starts with an
 * HTTP request that returns a game server address. The socket connect event then sends the
 * matching create or join command, chosen by whether curJoinRoomID is empty. Command responses
 * fill the room state and are re-dispatched on this instance for other listeners. While a room is
 * joined, Update sends heartbeats and closes and reconnects the socket when pongs stop or the
 * connection drops.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core.Src.Manager;
using LitJson;
using BestHTTP;
using TinyFrameWork;

public class RoomManager : Singleton<RoomManager>
{
   /// <summary>
   /// Backing value for ChatRoomID, set from the Talkroomid of a create or join response or from
   /// UpdateRoomInfo.
   /// </summary>
   private long _chatRoomId;

    public long ChatRoomID
    {
        get
        {
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("_chatRoomId  : "+_chatRoomId);
            }
            return _chatRoomId;
        }
        set
        {
            _chatRoomId = value;
        }
    }


    /// <summary>
    /// Rule list as the server sent it. The room-rule properties below read fixed indices from it,
    /// so they need a room response to have arrived and fail while it is null, as after Reset.
    /// </summary>
    private Google.Protobuf.Collections.RepeatedField<int> rules;
    /// <summary>
    /// Rules chosen locally in OnCreateGame, kept until the socket connects so OnSocketConnected
    /// can pass them to CreateRoom.
    /// </summary>
    public int[] createRoomRules;
    /// <summary>
    /// 1 for a normal room and 2 for a quick game (see IsQuickGame); OnJoinGame resets it to 1.
    /// </summary>
    private int createRoomType;

	 public long MyPlayerId
    {
        get { return PlayerManager.Instance.PlayerID; }
    }
	
	//Key => PlayerId
	public Dictionary<long, PlayerInfo> playerInfosDict = new Dictionary<long, PlayerInfo>();

    /// <summary>
    /// 房间ID
    /// </summary>
    private string _roomId = string.Empty;
    public string RoomID
    {
        get
        {
           
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("RoomID  : " + _roomId);
            }
            return _roomId;
        }
    }

    /// <summary>
    /// 当前加入的房间id
    /// </summary>
    public string curJoinRoomID;

    /// <summary>
    /// Both heartbeat times are Time.time seconds. IsOffline compares them, and OnSocketConnected
    /// sets both to the connect time so a fresh connection starts online.
    /// </summary>
    private float lastHeartBeatReqTime;
    private float lastHeartBeatRespTime;

    private bool isShowDisconnect;
    /// <summary>
    /// Gates the heartbeat and reconnect logic in Update. It is set by create and join responses
    /// and by UpdateRoomInfo, and cleared by ExitGame or when the game is already over at reconnect
    /// time.
    /// </summary>
    private bool isRoomJoined;
    /// <summary>
    /// Time of the last close-and-reconnect, used to keep attempts at least 5 seconds apart.
    /// </summary>
    private float lastReconnectTime;



    #region 房间规则
    /// <summary>
    /// Reads index 0 of the server rule list; RoomIsForceHu tests the same index for 1.
    /// </summary>
    public int RoomType
    {
        get { return rules[0]; }
    }

    public int RoomRound
    {
        get { return rules[2]; }
    }

    public int RoomDuoType
    {
        get { return rules[3]; }
    }

    public int IsMo
    {
        get { return rules[4]; }
    }

    /// <summary>
    /// Last nonzero coordinates from SetGPSData, stored as x = latitude and y = longitude; zero
    /// means none known.
    /// </summary>
    private Vector2 gpsData=Vector2.zero;

    public bool RoomIsForceHu
    {
        get { return rules[0] == 1; }
    }

    /// <summary>
    /// Creator id, copied from each create, join, re-online or room-info update.
    /// </summary>
    private long _roomCreator;
    public long RoomCreator
    {
        get { return _roomCreator; }
    }

    #endregion 房间规则

    #region 玩家基本信息
    public int PlayerCount
    {
        get
        {
            return playerInfosDict.Count;
        }
    }
    /// <summary>
    /// 根据玩家ID获取玩家信息
    /// </summary>
    public PlayerInfo GetPlayerInfoByID(long id)
    {
        // An empty table gives null without logging; an unknown id gives null and logs when
        // logging is on.
        if (PlayerCount == 0)
        {
            return null;
        }

        if (playerInfosDict.ContainsKey(id))
        {
            return playerInfosDict[id];
        }
        else
        {
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("GetPlayerInfoByID Error playerId not Found !!!!!!!!!!!!!!!!!!!!! :" + id);
            }
            return null;
        }

    }

    /// <summary>
    /// 根据座位号返回玩家信息
    /// </summary>
    public PlayerInfo GetPlayerInfoBySeat(int index)
    {
        if (PlayerCount == 0)
        {
            return null;
        }

        //以自己的座位为基准 计算与索引相对应的实际座位号
        int seat = (index + MyPlayerInfo.Seat) % 3;
        // Seats run 0 to 2 and index counts from the local player's seat. With my seat 2, index 1
        // maps to (1+2)%3 = 0, index 2 maps to 1 and index 0 is myself. The local player must
        // already be in the table.
        foreach (var item in playerInfosDict)
        {
            if (item.Value.Seat == seat)
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// 返回空位置的角可信息
    /// </summary>
    public PlayerInfo GetBlankPlayerInfo()
    {
        if (PlayerCount == 0)
        {
            return null;
        }
        // Returns the first player flagged Isblank == 1; UpdatePlayerZhuang keeps that flag
        // current.
        foreach (var item in playerInfosDict)
        {
            if (item.Value.Isblank == 1)
            {
                return item.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取自己的玩家信息
    /// </summary>
    public PlayerInfo MyPlayerInfo
    {
        get
        {
            // Null until the local player's id appears in the table from a room response.
            if (playerInfosDict.ContainsKey(MyPlayerId))
            {
                return playerInfosDict[MyPlayerId];
            }
            return null;
        }
    }

    /// <summary>
    /// 获取自己下家玩家信息
    /// </summary>
    public PlayerInfo MyNextPlayerInfo
    {
        get
        {
            return GetPlayerInfoBySeat(1);
        }
    }

    /// <summary>
    /// 获取自己上家玩家信息
    /// </summary>
    public PlayerInfo MyPrePlayerInfo
    {
        get
        {
            return GetPlayerInfoBySeat(2);
        }
    }

    /// <summary>
    /// 判断此玩家ID与自己的玩家ID是否一致
    /// </summary>
    public bool IsMyPlayer(long playerId)
    {
        return MyPlayerInfo == GetPlayerInfoByID(playerId);
    }

    /// <summary>
    /// 判断此玩家ID是否为当前玩家的下家玩家
    /// </summary>
    public bool IsNextPlayer(long playerId)
    {
        // Compares PlayerInfo references. An id that is not in the table gives null, which also
        // equals a null next-seat lookup, for example while fewer players have joined.
        return MyNextPlayerInfo == GetPlayerInfoByID(playerId);
    }

    /// <summary>
    /// 判断此玩家ID是否为当前玩家的上家玩家
    /// </summary>
    public bool IsPrePlayer(long playerId)
    {
        return MyPrePlayerInfo == GetPlayerInfoByID(playerId);
    }

    /// <summary>
    /// 更新场上缺角信息
    /// </summary>
    public void UpdatePlayerZhuang(Google.Protobuf.Collections.RepeatedField<PlayerInfo> plays)
    {
        // Every flag is cleared first, so only the players marked in plays stay blank. Entries for
        // ids that are not in the table are ignored, and if no player ends up at 1, only a log
        // line records it.
        foreach (var item in playerInfosDict)
        {
            item.Value.Isblank = 0;
        }
        bool flag = false;
        for (int i = 0; i < plays.Count; i++)
        {
            if (playerInfosDict.ContainsKey(plays[i].Playerid))
            {
                playerInfosDict[plays[i].Playerid].Isblank = plays[i].Isblank;
                if (playerInfosDict[plays[i].Playerid].Isblank == 1)
                {
                    flag = true;
                }
            }
        }

        if (!flag)
        {
            if (GameUtil.IsShowLog)
                GameUtil.LogError("Error : RoomManager UpdatePlayerZhuang no Zhuang Find!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        }
    }

   
    #endregion 玩家基本信息


  

    void Start()
    {
        // SOCKET_CONNECT drives the second half of create and join; see OnSocketConnected.
        EventManager.instance.AddEventListener(SocketManager.instance, "SOCKET_CONNECT", OnSocketConnected);

        //添加命令事件
        EventManager.instance.AddEventListener(CommandManager.Instance, CreateGame203Command.code.ToString(), OnCreateRoomResponse);
        EventManager.instance.AddEventListener(CommandManager.Instance, JoinRoom204Command.code.ToString(), OnJoinRoomResponse);
        EventManager.instance.AddEventListener(CommandManager.Instance, LeaveRoom205Command.code.ToString(), OnLeaveRoom);
        EventManager.instance.AddEventListener(CommandManager.Instance, PingPong207Command.code.ToString(), OnHeartBeatResponse);
        EventManager.instance.AddEventListener(CommandManager.Instance, PingPongServe208Command.code.ToString(), OnPingPongServeResponse);

        EventManager.instance.AddEventListener(ActionManager.Instance, ReOnline313Command.code.ToString(), OnReOnlineResponse);

        // GAME_OVER from ActionManager ends the room through ExitGame. OnJoinRoomResponse also
        // raises it for failed joins in the game scene.
        EventManager.instance.AddEventListener(ActionManager.Instance, ActionData.GAME_OVER, OnGameOver);
    }

    private void OnGameOver(params object[] args)
    {
        ExitGame();
    }

    private void OnSocketConnected(params object[] args)
    {
        // Both times restart at the connect time, so IsOffline stays false until 20 seconds pass
        // without a pong.
        lastHeartBeatReqTime = Time.time;
        lastHeartBeatRespTime = Time.time;

        // An empty id means this connect follows OnCreateGame, so the room is created with the
        // saved rules. Otherwise it follows OnJoinGame, or a reconnect after OnCreateRoomResponse
        // stored the new room id, and the room is joined.
        if (string.IsNullOrEmpty(curJoinRoomID))
        {
            RoomManager.Instance.CreateRoom(PlayerManager.Instance.PlayerID, createRoomRules, createRoomType);
        }
        else
        {
            RoomManager.Instance.JoinRoom(PlayerManager.Instance.PlayerID, curJoinRoomID);
        }
    }

    /// <summary>
    /// First half of creating a room. It records the rules and type, clears curJoinRoomID so the
    /// later connect creates rather than joins, and asks the HTTP service for a game server. rules
    /// needs at least four entries for the analytics fields.
    /// </summary>
    public void OnCreateGame(int[] rules, int type = 1)
    {
        createRoomType = type;
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add("ForceHu", rules[0]);
        dict.Add("Round", rules[1]);
        dict.Add("Duo", rules[2]);
        dict.Add("ZiMo", rules[3]);
        TalkingDataGA.OnEvent("TryCreateGame", dict);
        createRoomRules = rules;
        curJoinRoomID = string.Empty;
        HTTPRequest req = new HTTPRequest(new Uri(GameConfig.URL + "game/create_room"), HTTPMethods.Post, OnCreateRoomBack);
        req.AddField("uuid", PlayerManager.Instance.UUID);
        req.AddField("version", Application.version);
        req.AddField("type", type.ToString());
        req.Send();
    }

	private void OnCreateRoomBack(HTTPRequest req, HTTPResponse resp)
	{
        // A null response means no reply arrived: nothing is shown and no retry is made.
        if (resp == null)
        {
            return;
        }
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("OnCreateRoomBack : " + resp.DataAsText);
        }
		 JsonData respData = JsonMapper.ToObject(new JsonReader(resp.DataAsText));
        // Success needs both HTTP 200 and status "1" in the JSON body. The socket connect that
        // follows leads to OnSocketConnected.
        if (resp.StatusCode == 200 && respData["status"].ToString() == "1")
        {
			JsonData respRdata = respData["data"];
            SocketManager.instance.Connect(respRdata["server"].ToString(), int.Parse(respRdata["port"].ToString()));
			TalkingDataGA.OnEvent("CreateGameSuccess");
        }
        else
        {
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("--------4444--------------");
            }
            // Any other result shows the server msg and reports the status code as CreateGameFail.
            GameUtil.ShowTips(respData["msg"].ToString());

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("ErrorCode", respData["status"].ToString());
			TalkingDataGA.OnEvent("CreateGameFail", dict);
        }
	}

    /// <summary>
    /// 设置地理位置经纬度
    /// </summary>
    public void SetGPSData(float latitude,float longitude)
    {
        // A zero in either coordinate is treated as no fix and drops the whole update.
        if (latitude == 0f || longitude == 0f)
        {
            return;
        }
        // The position is only shared over chat when a room id is set, as a message such as
        // "GPS$31.2$121.5". UpdateRoomPlayers resends the stored value once others join.
        if (!string.IsNullOrEmpty(curJoinRoomID))
        {
            SendTalk(PlayerManager.Instance.PlayerID, "GPS$" + latitude + "$" + longitude);
        }
        gpsData = new Vector2(latitude, longitude);
        LocationDistanceUtil.AddPlayerGPSData(PlayerManager.Instance.PlayerID,latitude, longitude);
    }

	public void OnJoinGame(string roomId)
	{
		TalkingDataGA.OnEvent("TryJoinGame");
	    // Joining always counts as a normal room, so IsQuickGame is false afterwards.
	    createRoomType = 1;
        // A non-empty curJoinRoomID makes OnSocketConnected send a join instead of a create.
        curJoinRoomID = roomId;
		HTTPRequest req = new HTTPRequest(new Uri(GameConfig.URL + "game/join_room"), HTTPMethods.Post, OnJoinRoomBack);
        req.AddField("uuid", PlayerManager.Instance.UUID);
        req.AddField("roomid", roomId);
		req.AddField("version", Application.version);
        req.Send();
	}

	private void OnJoinRoomBack(HTTPRequest req, HTTPResponse resp)
	{
        if (resp == null)
        {
            return;
        }
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("OnJoinRoomBack : " + resp.DataAsText);
        }
		JsonData respData = JsonMapper.ToObject(new JsonReader(resp.DataAsText));
        // Same success rule as OnCreateRoomBack; a failure also reports the msg text.
        if (resp.StatusCode == 200 && respData["status"].ToString() == "1")
        {
			JsonData respRdata = respData["data"];
            SocketManager.instance.Connect(respRdata["server"].ToString(), int.Parse(respRdata["port"].ToString()));
			TalkingDataGA.OnEvent("JoinGameSuccess");
        }
        else
        {
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("--------5555--------------");
            }
            GameUtil.ShowTips(respData["msg"].ToString());

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("ErrorCode", respData["status"].ToString());
			dict.Add("ErrorMsg", respData["msg"].ToString());
			TalkingDataGA.OnEvent("JoinGameFail", dict);
        }


	}
    private void OnReOnlineResponse(params object[] args)
    {
        //更新聊天主ID
        ReOnlineResponse resp = args[0] as ReOnlineResponse;
		
        // The reconnect payload arrives in args[0], unlike the command responses, which use
        // args[1]. Creator, rules and players are refreshed and chat is initialized. The response
        // is then re-dispatched under the join code so join listeners redraw the room.
        _roomCreator = resp.Room.Creater;
        UpdateRoomRules(resp.Room.Rules);
        UpdateRoomPlayers(resp.Players);

        GCloudChatManager.Instance.Init();
        EventManager.instance.DispatchEvent(RoomManager.Instance, JoinRoom204Command.code.ToString(), new object[]{ resp });
    }


    private void OnHeartBeatResponse(params object[] args)
    {
        // Any pong advances the response time, which keeps IsOffline false.
        lastHeartBeatRespTime = Time.time;
    }

    private void OnPingPongServeResponse(params object[] args)
    {
        // A server-side ping is answered at once with a heartbeat request.
        HeartBeat();
    }

    /// <summary>
    /// 判断当前是否离线
    /// </summary>
    public bool IsOffline()
    {
        // The player is offline once the request time leads the response time by more than 20
        // seconds. With the last pong at 100 and sends every 6 to 10 seconds, this turns true at
        // the first send after 120.
        return lastHeartBeatReqTime - lastHeartBeatRespTime > 20f;
    }

    void Update()
    {
        // While no room is joined, no heartbeat or reconnect runs.
        if (isRoomJoined)
        {
            // At most one heartbeat is sent per frame once 6 seconds pass. Past 10 seconds, as
            // after a stall, that frame also skips the offline check.
            if (Time.time - lastHeartBeatReqTime > 10f)
            {
                lastHeartBeatReqTime = Time.time;
                HeartBeat();
                return;
            }
            else if (Time.time - lastHeartBeatReqTime > 6f)
            {
                lastHeartBeatReqTime = Time.time;
                HeartBeat();
            }

            //检查断开连接
            if (IsOffline() || !SocketManager.instance.IsConnected())
            {
                //5S断连一次
                if (Time.time - lastReconnectTime > 5f)
                {
                    // Attempts are at least 5 seconds apart. The socket is closed and, while the
                    // game is still running, reopened; a finished game stops the loop by clearing
                    // isRoomJoined.
                    SocketManager.instance.Close();
                    isShowDisconnect = true;

                    lastReconnectTime = Time.time;
                    //游戏未结束的情况下 重连
                    if (ActionManager.Instance.IsGameOver() == false)
                        SocketManager.instance.Reconnect();
                    else
                        isRoomJoined = false;
                }
            }
        }
    }

    private void OnJoinRoomResponse(params object[] args)
    {
        // Result code 1 means joined. Ids, creator, rules and players are stored before the event
        // is re-dispatched, so listeners can read them.
        JoinRoomResponse resp = args[1] as JoinRoomResponse;
        if (resp.Result.Code == 1)
        {
            _roomId = resp.Roomid;
            _chatRoomId = resp.Talkroomid;

            _roomCreator = resp.Creater;
            isRoomJoined = true;
            UpdateRoomRules(resp.Rules);
            UpdateRoomPlayers(resp.RoomPlayers);
            EventManager.instance.DispatchEvent(RoomManager.Instance, JoinRoom204Command.code.ToString(), new object[]{ resp });
            GCloudChatManager.Instance.JoinRoom(_roomId);
        }
        else
        {
            // A negative code while in the game scene ends the current game: ACTION_OVER first,
            // then GAME_OVER, which reaches OnGameOver and ExitGame. The message is shown in every
            // failure case.
            if (resp.Result.Code < 0)
            {
                if (GameUtil.IsInGameScene())
                {
                    //退出游戏
                    EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.ACTION_OVER, new object[] { "UIGamePanel CountAllWindow" });
                    EventManager.instance.DispatchEvent(ActionManager.Instance, ActionData.GAME_OVER, new object[] { });
                }
            }

            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("--------66666--------------");
            }
            GameUtil.ShowTips(resp.Result.Msg);
        }
    }


    /// <summary>
    /// Latest leave-room vote, set by OnLeaveRoom and cleared by ExitGame, so the getters below
    /// need a vote to be in progress.
    /// </summary>
    private LeaveRoomResponse leaveRoomResp;
    /// <summary>
    /// 获取还未表态的玩家
    /// </summary>
    public List<PlayerInfo> GetLeaveRoomWaitAgreePlayerInfos()
    {
        // Returns everyone except the applicant, whether or not they have already voted.
        List<PlayerInfo> list = new List<PlayerInfo>();
        foreach (var item in playerInfosDict)
        {
            if (item.Key != leaveRoomResp.Apply)
            {
                list.Add(item.Value);
            }
        }
        return list;
    }
    /// <summary>
    /// 获取玩家表态状态
    /// </summary>
    public int GetPlayerAgreeState(long playerId)
    {
        LeaveRoomStruct vo = null;
        for(int i=0;i<leaveRoomResp.Players.Count;i++)
        {
            if(leaveRoomResp.Players[i].Playerid == playerId)
            {
                vo = leaveRoomResp.Players[i];
                break;
            }
        }
        // A player missing from the vote list reads as state 0.
        if(vo == null)
        {
            return 0;
        }
        return vo.Agree;
    }

    public LeaveRoomStruct GetPlayerLeaveRoomInfo(long playerId)
    {
        LeaveRoomStruct vo = null;
        for (int i = 0; i < leaveRoomResp.Players.Count; i++)
        {
            if (leaveRoomResp.Players[i].Playerid == playerId)
            {
                vo = leaveRoomResp.Players[i];
                break;
            }
        }
        return vo;
    }


    private void OnLeaveRoom(params object[] args)
    {
        // Results other than code 1 leave the windows unchanged, but the response is still kept
        // for the getters.
        leaveRoomResp = args[1] as LeaveRoomResponse;
        if (leaveRoomResp.Result.Code == 1)
        {
            var vo = GetPlayerLeaveRoomInfo(PlayerManager.Instance.PlayerID);
            // The applicant must be in the player table, or the dictionary lookup throws.
            PlayerInfo playerInfo = playerInfosDict[leaveRoomResp.Apply];
            // Status 1 is an open vote. The applicant and anyone whose Agree is 2 get the wait
            // dialog; everyone else gets the agree dialog. Both dialogs carry the applicant's
            // nickname.
            if (leaveRoomResp.Status == 1)
            {
                if (leaveRoomResp.Apply == PlayerManager.Instance.PlayerID||(vo!=null && vo.Agree==2))
                {
                    UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog);
                    ShowWindowData showData = new ShowWindowData();
                    WindowContextData_DissmissGame wc = new WindowContextData_DissmissGame();
                    wc.nickName = playerInfo.Nickname;
                    wc.type = "wait";
                    showData.contextData = wc;
                    UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_DismissDailog, showData);
                }
                else
                {
                    UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog);
                    ShowWindowData showData = new ShowWindowData();
                    WindowContextData_DissmissGame wc = new WindowContextData_DissmissGame();
                    wc.nickName = playerInfo.Nickname;
                    wc.type = "agree";
                    showData.contextData = wc;
                    UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_DismissDailog, showData);
                }
            }
            else if (leaveRoomResp.Status == 2)
            {
                // Status 2 dismisses the room: the dialog closes and ExitGame returns to the main
                // screen.
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog);
                ExitGame();
            }
            else if (leaveRoomResp.Status == 3)
            {
                // Status 3 only closes the dialog, and play continues.
                UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_DismissDailog);
                //继续游戏
            }
            else if (leaveRoomResp.Status == 4)
            {
                // Status 4 exits without hiding the dialog first; ExitGame's HideAllWindow closes
                // it.
                ExitGame();
            }
        }
    }

    private void ExitGame()
    {
        // Listeners get the stored vote, or null when no vote is stored, as on a plain GAME_OVER.
        EventManager.instance.DispatchEvent(RoomManager.Instance, LeaveRoom205Command.code.ToString(), new object[] { leaveRoomResp });
        // The vote and the room ID end with this game.
        leaveRoomResp = null;
        curJoinRoomID = string.Empty;

        // Zeroed times plus isRoomJoined false stop Update's heartbeat and reconnect. _roomId,
        // rules and players stay until Reset.
        lastHeartBeatReqTime = lastHeartBeatRespTime =0f;
        isRoomJoined = false;
        // The UI returns to the main screen: all windows close, then the background and entry
        // windows open.
        UICenterMasterManager.Instance.HideAllWindow();
        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainBGContent);
        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter);
    }

    private void OnCreateRoomResponse(params object[] args)
    {
        CreateRoomResponse resp = args[1] as CreateRoomResponse;
        // Same handling as a successful join, plus curJoinRoomID takes the new room id so a
        // reconnect joins this room rather than creating another.
        if (resp.Result.Code == 1)
        {
            isRoomJoined = true;
            curJoinRoomID = resp.Roomid;
            _chatRoomId = resp.Talkroomid;


            _roomId = resp.Roomid;
            _roomCreator = resp.Creater;
            UpdateRoomRules(resp.Rules);
            UpdateRoomPlayers(resp.RoomPlayers);
            EventManager.instance.DispatchEvent(RoomManager.Instance, CreateGame203Command.code.ToString(), new object[]{ resp });
            GCloudChatManager.Instance.JoinRoom(curJoinRoomID);
        }
        else
        {
            if (GameUtil.IsShowLog)
            {
                GameUtil.LogError("--------7777--------------");
            }
            GameUtil.ShowTips(resp.Result.Msg);
        }
    }

    /// <summary>
    /// 更新房间规则
    /// </summary>
    private void UpdateRoomRules(Google.Protobuf.Collections.RepeatedField<int> rule)
    {
        // Keeps the server's list object itself, so later reads see whatever that object holds.
        rules = rule;
    }

    /// <summary>
    /// 更新房间玩家信息
    /// </summary>
    private void UpdateRoomPlayers(Google.Protobuf.Collections.RepeatedField<PlayerInfo> infos)
    {
        // The table is rebuilt from scratch; Dictionary.Add throws if infos repeats a player id.
        playerInfosDict.Clear();
        for (int i = 0; i < infos.Count; i++)
        {
            if (GameUtil.IsShowLog)
                GameUtil.LogError("UpdateRoomPlayers : " + infos[i]);
            playerInfosDict.Add(infos[i].Playerid, infos[i]);
        }
        // Once another player is present and both a room and coordinates are known, the stored
        // position is sent again so the others receive it.
        if (infos.Count > 1 && !string.IsNullOrEmpty(curJoinRoomID) && gpsData.x != 0f && gpsData.y != 0f)
        {
            SendTalk(PlayerManager.Instance.PlayerID, "GPS$" + gpsData.x + "$" + gpsData.y);
        }
    }

    void HeartBeat()
    {

        // Skipped while disconnected. lastHeartBeatReqTime has already moved forward, so a gap in
        // responses keeps growing.
        if (!CommandManager.Instance.IsConnected)
        {
             return;
        }
       
       // Sends the 207 ping; its response reaches OnHeartBeatResponse, registered in Start.
       PingPong207Command cmd = CommandManager.Instance.GetCommand(PingPong207Command.code) as PingPong207Command;
        cmd.Request(cmd.BuildRequestMessage());
    }

    /// <summary>
    /// 请求创建房间
    /// </summary>
    public void CreateRoom(long playerId, int[] rules, int type)
    {
        // Sends the create command over the socket; the reply reaches OnCreateRoomResponse.
        CreateGame203Command cmd = CommandManager.Instance.GetCommand(CreateGame203Command.code) as CreateGame203Command;
        cmd.Request(cmd.BuildRequestMessage(playerId, rules ,type));
    }

    /// <summary>
    /// 发送加入房间请求.
    /// </summary>
    public void JoinRoom(long playerId, string roomId)
    {
        // Sends the join command; the reply reaches OnJoinRoomResponse.
        JoinRoom204Command cmd = CommandManager.Instance.GetCommand(JoinRoom204Command.code) as JoinRoom204Command;
        cmd.Request(cmd.BuildRequestMessage(playerId, roomId));
    }

    /// <summary>
    /// 发送准备请求
    /// </summary>
    public void SendGameReady()
    {
        ReadyGame301Command cmd = CommandManager.Instance.GetCommand(ReadyGame301Command.code) as ReadyGame301Command;
        // Uses RoomID, so a room response must already have set it.
        cmd.Request(cmd.BuildRequestMessage(PlayerManager.Instance.PlayerID, RoomID));
    }

    /// <summary>
    /// 请求离开房间
    /// </summary>
    public void SendLeaveGame(bool isAgree)
    {
        LeaveRoom205Command cmd = CommandManager.Instance.GetCommand(LeaveRoom205Command.code) as LeaveRoom205Command;
        // isAgree is this player's vote; the resulting vote state comes back through OnLeaveRoom.
        cmd.Request(cmd.BuildRequestMessage(PlayerManager.Instance.PlayerID, RoomID,isAgree));
    }

    // send the talk message.
    public void SendTalk(long playerID, string msg)
    {
        // Chat text goes to the current RoomID; GPS sharing uses this method with a "GPS$lat$lon"
        // message.
        RoomTalk314Command cmd = CommandManager.Instance.GetCommand(RoomTalk314Command.code) as RoomTalk314Command;
        cmd.Request(cmd.BuildRequestMessage(PlayerManager.Instance.PlayerID, RoomID, msg));
    }

    /// <summary>
    /// 重置数据
    /// </summary>
    public void Reset()
    {
        // Clears the room id, rules and players. Chat id, creator, curJoinRoomID and heartbeat
        // state are left as they are.
        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("  RoomManager Reset!!!!!!!!!!!!!!!");
        }
        _roomId = string.Empty;
        rules = null;
        playerInfosDict.Clear();
    }


    /// <summary>
    /// 获取房间基本信息
    /// </summary>
    public string GetRulesInfo()
    {
        // Needs the rules to be loaded and a blank player to exist. Example: RoomRound 8,
        // RoomDuoType 2, IsMo 0, not forced and a single blank player A give "8局 翻垛不自摸 不强制胡牌 [A]
        // 一缺二,速度来玩！".
        return RoomRound + "局 " +

           (RoomDuoType == 1 ? "本垛" : (RoomDuoType == 2 ? "翻垛" : "无垛")) + (IsMo == 1 ? "自摸" : "不自摸") + (RoomIsForceHu ? " 强制胡牌" : " 不强制胡牌") +
           GetCurPlayerNameList() +
            (PlayerCount == 1 ? " 一缺二" : " 二缺一") + ",速度来玩！";

    }

    private string GetCurPlayerNameList()
    {
        // The blank-flagged player is listed first, then every other player: blank A with B and C
        // gives " [A,B,C] ".
        string nameList = " [";

        nameList += GetBlankPlayerInfo().Nickname;
        foreach (var item in playerInfosDict)
        {
            if (item.Value.Isblank != 1)
            {
                nameList += "," + item.Value.Nickname;
            }
        }
        return nameList + "] ";
    }

    public void UpdateRoomInfo(RoomBO room)
    {
        // Restores room state from a RoomBO but leaves the player table as it is.
        isRoomJoined = true;
        curJoinRoomID = room.Roomid;
        _chatRoomId = room.Talkroomid;


        _roomId = room.Roomid;
        _roomCreator = room.Creater;
        UpdateRoomRules(room.Rules);
    }

    public bool IsQuickGame()
    {
        // True only after OnCreateGame with type 2; a later OnJoinGame resets it.
        return createRoomType == 2;
    }
}
