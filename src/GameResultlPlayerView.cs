/*
 * Binds one player's result row: a head texture, four sprite-font number fields, ID and nickname
 * labels, and a marker sprite. The lookups run on first enable and use bare child names. There are
 * no callbacks; the results window writes values straight into these fields after adding the
 * component.
 */
using UnityEngine;

public class GameResultlPlayerView : MonoBehaviour
{
    /// <summary>
    /// Keeps InitView to one run per component instance.
    /// </summary>
    private bool isInited = false;

    public UITexture texHead;
    public PsdLayerSpriteFont inputTotalScore;
    public PsdLayerSpriteFont inputSelfNum;
    public PsdLayerSpriteFont inputShootCount;
    public PsdLayerSpriteFont inputHuCount;
    public UILabel txtID;
    public UILabel txtNickName;
    public UISprite spHouseholder;

    public void InitView()
    {
        isInited = true;

        // Lookups use bare node names rather than paths from a root, so each name has to pick out
        // its node within the row.
        texHead = TinyFrameWork.GameUtility.FindDeepChild<UITexture>(gameObject, "texHead", true);
        inputTotalScore = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputTotalScore", true);
        inputSelfNum = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputSelfNum", true);
        inputShootCount = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputShootCount", true);
        inputHuCount = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputHuCount", true);
        txtID = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtID", true);
        txtNickName = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtNickName", true);
        spHouseholder = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "spHouseholder", true);
    }

    /// <summary>
    /// When this component is added with AddComponent to an active GameObject, Unity calls OnEnable
    /// at once. The fields are therefore filled before AddComponent returns, which the results
    /// window relies on.
    /// </summary>
    void OnEnable()
    {
        if (!isInited)
        {
            InitView();
        }
    }
}
