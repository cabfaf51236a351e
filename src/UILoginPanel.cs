/*
 * Login screen component. Awake subscribes to socket-connect, create-game and join-room events,
 * and OnDestroy removes the same three. The panel hides itself when a room is created or joined.
 * The login button stores the typed player ID, can point GameConfig.URL at a typed local server,
 * and swaps the start page for the main windows.
 */
using TinyFrameWork;
using Core.Src.Manager;
using UnityEngine;

public class UILoginPanel : MonoBehaviour
{
    public int isHonghei = 1;
    public int roundCount = 2;
    public int isForceHu;
    public int duoType;
    public UIInput inputPlayerId;
    public UIInput inputRoomId;
    public UIInput inputServerIP;
    public UIButton btnLogin;
    public UIButton btnWechatLogin;
    public UIButton btnShare;
    public UIToggle togRemote;

    void Awake()
    {
        EventManager.instance.AddEventListener(SocketManager.instance, "SOCKET_CONNECT", OnSocketConnected);
        EventManager.instance.AddEventListener(
            Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnCreateComp
        );
        EventManager.instance.AddEventListener(
            Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp
        );
        UIEventListener.Get(btnLogin.gameObject).onClick = OnLoginButtonClick;
        UIEventListener.Get(btnShare.gameObject).onClick = OnShareButtonClick;
        UIEventListener.Get(btnWechatLogin.gameObject).onClick = OnbtnWechatLoginButtonClick;
    }

    void OnDestroy()
    {
        EventManager.instance.RemoveEventListener(SocketManager.instance, "SOCKET_CONNECT", OnSocketConnected);
        EventManager.instance.RemoveEventListener(
            Singleton<RoomManager>.Instance, CreateGame203Command.code.ToString(), OnCreateComp
        );
        EventManager.instance.RemoveEventListener(
            Singleton<RoomManager>.Instance, JoinRoom204Command.code.ToString(), OnJoinComp
        );
    }

    void OnSocketConnected(params object[] args)
    {
        // Clears the room field on each socket connection.
        inputRoomId.value = string.Empty;
    }

    void OnbtnWechatLoginButtonClick(GameObject go)
    {
        Example.Instance.Login(() =>
        {
        });
    }

    void OnShareButtonClick(GameObject go)
    {
        Example.Instance.ShareScreen();
    }

    void OnJoinComp(params object[] args)
    {
        gameObject.SetActive(false);
    }

    void OnCreateComp(params object[] args)
    {
        gameObject.SetActive(false);
    }

    public void OnLoginButtonClick(GameObject button = null)
    {
        long i = 0;
        // Login does nothing unless the player ID field parses as a long.
        if (string.IsNullOrEmpty(inputPlayerId.value)) return;
        if (!long.TryParse(inputPlayerId.value, out i)) return;
        PlayerManager.Instance.SetPlayerID(long.Parse(inputPlayerId.value));
        if (!togRemote.value && !string.IsNullOrEmpty(inputServerIP.value))
        {
            GameConfig.URL = "http://" + inputServerIP.value + ":8080/";
        }
        if(GameUtil.IsShowLog)GameUtil.LogError(GameConfig.URL);
        UICenterMasterManager.Instance.HideWindow(WindowID.WindowID_PPocket_StartPage);

        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainBGContent);
        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_MainEnter);
    }
}
