using UnityEngine;
using TinyFrameWork;

/// <summary>
/// The start component. It builds what the start scene holds (the "Start" layout: the UI root with
/// the window manager and the window roots, DragDropRoot, TipsPanel, and the managers as live
/// components), applies the server address setting and shows the start page.
/// </summary>
public class Engine : MonoBehaviour
{
    public static Engine Instance { get; private set; }

    public GameObject TipsPanel { get; private set; }

    void Awake()
    {
        Instance = this;
        GameConfig.URL = PlayerPrefs.GetString("URL", GameConfig.URL);
        GameObject scene = Instantiate(Resources.Load("Start") as GameObject);
        scene.transform.parent = transform;
        TipsPanel = GameUtility.FindDeepChild(gameObject, "TipsPanel").gameObject;
    }

    void Start()
    {
        UICenterMasterManager.Instance.ShowWindow(WindowID.WindowID_PPocket_StartPage);
    }

    public bool IsInGame()
    {
        return GameUtil.IsInGameScene();
    }
}
