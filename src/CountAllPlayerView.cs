/*
 * Binds the same player-row widgets as CountAllPlayerInfoView, but looks them up by bare names
 * from its own object. CountAllWindow adds it to each pooled row, and CountAllView uses it to find
 * the row template.
 */
using UnityEngine;

public class CountAllPlayerView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public PsdLayerSpriteFont inputCountType;
    public UILabel txtName;
    public UILabel txtID;
    public UILabel txtDesc;
    public UILabel txtPoint;
    public UITexture texHead;

    // Auto-generated UI properties end 

    public void InitView()
    {
        isInited = true;

        // Auto-generated UI codes begin 
        inputCountType = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputCountType");
        txtName = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtName");
        txtID = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtID");
        txtDesc = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtDesc");
        txtPoint = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtPoint");
        texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "texHead");

        // Auto-generated UI codes end 
    }

    private void OnEnable()
    {
        // Lookup runs on the first OnEnable only. When the component is added to an active object,
        // Unity runs OnEnable inside AddComponent, so the fields are ready on the caller's next
        // line.
        if (!isInited)
            InitView();
    }

}
