/*
 * Binds the single-round result screen. On first enable it finds the player container, the hu card
 * sprite, a head-group template, the victory font layer, four total font layers and the OK button.
 * OK clicks go through UIEventListener to the public btnOKClicked action that CountEndWindow
 * assigns.
 */
using UnityEngine;
using System;

public class CountEndView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public Action<GameObject> btnOKClicked;
    public GameObject objPlayerGroup;
    public UISprite spHuCard;
    /// <summary>
    /// CountEndWindow hides this row. The visible rows are pooled objects, each given its own
    /// objHeadGroupView.
    /// </summary>
    public objHeadGroupView objheadgroupinfoInfo;
    public PsdLayerSpriteFont inputVictory;
    /// <summary>
    /// CountEndWindow fills the four totals in order with hu count, Point, Doubles, and Point times
    /// Doubles.
    /// </summary>
    public PsdLayerSpriteFont inputTotal1;
    public PsdLayerSpriteFont inputTotal2;
    public PsdLayerSpriteFont inputTotal3;
    public PsdLayerSpriteFont inputTotal4;
    public UIButton btnOK;

    // Auto-generated UI properties end 

	public void InitView()
    {
		isInited = true;
		
		// Auto-generated UI codes begin 
		objPlayerGroup = TinyFrameWork.GameUtility.FindDeepChild(gameObject, "CountEnd.psd/content/objPlayerGroup").gameObject;
		spHuCard = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "CountEnd.psd/content/huCardGroup/spHuCard");
		objheadgroupinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<objHeadGroupView>(gameObject, "CountEnd.psd/content/objHeadGroupInfo");
		inputVictory = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountEnd.psd/content/inputVictory");
		inputTotal1 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountEnd.psd/content/totalInfoGroup/inputTotal1");
		inputTotal2 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountEnd.psd/content/totalInfoGroup/inputTotal2");
		inputTotal3 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountEnd.psd/content/totalInfoGroup/inputTotal3");
		inputTotal4 = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "CountEnd.psd/content/totalInfoGroup/inputTotal4");
		btnOK = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(gameObject, "CountEnd.psd/content/btnOK");
		
		// Auto-generated UI codes end 

		UIEventListener.Get(btnOK.gameObject).onClick = OnbtnOKButtonClicked;
		}
		
    private void OnEnable()
    {
        if (!isInited)
            InitView();
    }

	private void OnbtnOKButtonClicked(GameObject button)
    {
		// The null check lets clicks arrive before the window has assigned a handler.
		if (btnOKClicked != null)
			btnOKClicked(button);
    }

}
