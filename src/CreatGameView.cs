/*
 * Binds a create-game panel's buttons, texture and toggles from a fixed child hierarchy the first
 * time the object is enabled, and passes the two button clicks on to public callbacks. OnEnable
 * calls InitView once, guarded by isInited. InitView finds each component by path under the
 * panel's content node and then registers click handlers through UIEventListener. An owner
 * subscribes by assigning btnBackClicked or btnCreateGameClicked; while a callback is null, its
 * click does nothing. The toggles are only located here, and whoever holds the view reads their
 * state.
 */
using UnityEngine;

public class CreatGameView : MonoBehaviour
{
    /// <summary>
    /// InitView sets this first, so a later OnEnable skips the lookups and does not register the
    /// click handlers again.
    /// </summary>
    private bool isInited = false;

    /// <summary>
    /// Assigned by the owning code and called with the clicked button's GameObject.
    /// </summary>
    public System.Action<GameObject> btnBackClicked;
    public System.Action<GameObject> btnCreateGameClicked;

    public UIButton btnBack;
    public UIButton btnCreateGame;
    public UITexture text;
    public UIToggle togRound8;
    public UIToggle togRound16;
    public UIToggle togTypeF;
    public UIToggle togTypeB;
    public UIToggle togTypeW;
    public UIToggle togTypeZmY;
    public UIToggle togTypeZmN;
    public UIToggle togTypeHuShi;
    public UIToggle togTypeHuFou;

    private void InitView()
    {
        isInited = true;

        // Each path is relative to this GameObject and must match the prefab hierarchy. The round
        // and type toggles sit under the text node.
        btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "CreatGame.psd/content/btnBack", true);
        btnCreateGame = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "CreatGame.psd/content/btnCreateGame", true);
        text = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "CreatGame.psd/content/text", true);
        togRound8 = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togRound8", true);
        togRound16 = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togRound16", true);
        togTypeF = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeF", true);
        togTypeB = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeB", true);
        togTypeW = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeW", true);
        togTypeZmY = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeZmY", true);
        togTypeZmN = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeZmN", true);
        togTypeHuShi = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeHuShi", true);
        togTypeHuFou = TinyFrameWork.GameUtility.FindDeepChild<UIToggle>(gameObject, "CreatGame.psd/content/text/togTypeHuFou", true);

        // These lines must run after the lookups because they dereference btnBack and
        // btnCreateGame. Assigning onClick replaces any handler already on that listener instead
        // of adding another one.
        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
        UIEventListener.Get(btnCreateGame.gameObject).onClick = OnbtnCreateGameButtonClicked;
    }

    void OnEnable()
    {
        if (!isInited)
        {
            InitView();
        }
    }

    /// <summary>
    /// Forwards only when btnBackClicked has been assigned, so the button can exist before any
    /// owner subscribes.
    /// </summary>
    void OnbtnBackButtonClicked(GameObject button)
    {
        if (btnBackClicked != null)
            btnBackClicked(button);
    }

    /// <summary>
    /// Same null-guarded forwarding as the back button, for the create-game callback.
    /// </summary>
    void OnbtnCreateGameButtonClicked(GameObject button)
    {
        if (btnCreateGameClicked != null)
            btnCreateGameClicked(button);
    }
}
