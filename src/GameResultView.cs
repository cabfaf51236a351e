/*
 * Binds the final-results panel, looked up on first enable: a template player-row component, two
 * sprites, and the back and share buttons. The two button clicks go to public callbacks, which are
 * null-guarded like the other views. The owning window hides the template row and the two sprites,
 * and builds its own rows from a pool.
 */
using UnityEngine;

public class GameResultView : MonoBehaviour
{
    /// <summary>
    /// Guards InitView so that enabling the object again does not repeat the lookups.
    /// </summary>
    private bool isInited = false;

    public System.Action<GameObject> btnBackClicked;
    public System.Action<GameObject> btnShareClicked;

    /// <summary>
    /// The row placed in the prefab under content. The results window deactivates it and does not
    /// fill it.
    /// </summary>
    public GameResultlPlayerView gameresultlplayerinfoInfo;
    public UISprite spShooter1;
    public UISprite spShooter2;
    public UIButton btnBack;
    public UIButton btnShare;

    public void InitView()
    {
        isInited = true;

        gameresultlplayerinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<GameResultlPlayerView>(gameObject, "GameResult.psd/content/GameResultlPlayerInfo", true);
        spShooter1 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "GameResult.psd/content/spShooter1", true);
        spShooter2 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "GameResult.psd/content/spShooter2", true);
        btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "GameResult.psd/content/btnBack", true);
        btnShare = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "GameResult.psd/content/btnShare", true);

        // Registered after the lookups because it dereferences btnBack and btnShare.
        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
        UIEventListener.Get(btnShare.gameObject).onClick = OnbtnShareButtonClicked;
    }

    void OnEnable()
    {
        if (!isInited)
        {
            InitView();
        }
    }

    /// <summary>
    /// Forwards to btnBackClicked only when it is assigned.
    /// </summary>
    void OnbtnBackButtonClicked(GameObject button)
    {
        if (btnBackClicked != null)
            btnBackClicked(button);
    }

    void OnbtnShareButtonClicked(GameObject button)
    {
        if (btnShareClicked != null)
            btnShareClicked(button);
    }
}
