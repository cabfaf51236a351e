/*
 * Binds the match result layout. On first enable, MatchResultView resolves each widget by its path
 * under MatchResult.psd/content into public fields. It also routes the back and replay buttons to
 * optional Action callbacks that the owner assigns. cardGroupView does the same lookup for a
 * single card group cell under cardGroupInfo, holding two labels and four card sprites. Neither
 * type sets any widget content; the owner fills the fields once they are resolved.
 */
using System;
using UnityEngine;

public class MatchResultView : MonoBehaviour
{
	/// <summary>
	/// Guards InitView so the lookups and button hookups run once per component, however often the
	/// object is re-enabled.
	/// </summary>
	private bool isInited = false;

	/// <summary>
	/// Invoked with the clicked button's GameObject; if left null, the click does nothing.
	/// </summary>
	public System.Action<GameObject> btnBackClicked;
	public System.Action<GameObject> btnReplayClicked;

	public UISprite spHead;
	public GameObject objWin;
	public UISprite spWinTitle;
	public GameObject objFail;
	public UISprite spLostTitle;
	public PsdLayerSpriteFont inputTotalPoint;
	public UISprite spIconCoin;
	public PsdLayerSpriteFont inputHu;
	public PsdLayerSpriteFont inputDuo;
	public PsdLayerSpriteFont inputTun;
	public PsdLayerSpriteFont inputFan;
	public PsdLayerSpriteFont inputMo;
	public PsdLayerSpriteFont inputPoint;
	public cardGroupView cardgroupinfoInfo;
	public PsdLayerSpriteFont inputVictory;
	public UIButton btnBack;
	public UIButton btnReplay;

	/// <summary>
	/// Every path is relative to this component's GameObject, so the component has to sit on the
	/// object that contains MatchResult.psd. The last two lines dereference btnBack and btnReplay,
	/// so both must be found.
	/// </summary>
	public void InitView()
	{
		isInited = true;


		spHead = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "MatchResult.psd/content/HeadGroup/spHead");
		objWin = TinyFrameWork.GameUtility.FindDeepChild(this.gameObject, "MatchResult.psd/content/resultGroup/objWin").gameObject;
		spWinTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "MatchResult.psd/content/resultGroup/objWin/spWinTitle");
		objFail = TinyFrameWork.GameUtility.FindDeepChild(this.gameObject, "MatchResult.psd/content/resultGroup/objFail").gameObject;
		spLostTitle = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "MatchResult.psd/content/resultGroup/objFail/spLostTitle");
		inputTotalPoint = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/resultGroup/coinGroup/inputTotalPoint");
        spIconCoin = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "MatchResult.psd/content/resultGroup/coinGroup/spIconCoin");
		inputHu = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputHu");
		inputDuo = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputDuo");
		inputTun = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputTun");
		inputFan = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputFan");
		inputMo = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputMo");
		inputPoint = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/info/valueGroup/inputPoint");
		cardgroupinfoInfo = TinyFrameWork.GameUtility.FindDeepChild<cardGroupView>(this.gameObject, "MatchResult.psd/content/cardGroupInfo");
		inputVictory = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "MatchResult.psd/content/inputVictory");
		btnBack = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject, "MatchResult.psd/content/btnBack");
		btnReplay = TinyFrameWork.GameUtility.FindDeepChild<UIButton>(this.gameObject, "MatchResult.psd/content/btnReplay");


        // Assigning onClick replaces any handler already on the button's listener rather than
        // adding another.
        UIEventListener.Get(btnBack.gameObject).onClick = OnbtnBackButtonClicked;
        UIEventListener.Get(btnReplay.gameObject).onClick = OnbtnReplayButtonClicked;
    }

	/// <summary>
	/// Unity calls OnEnable during AddComponent when the object is active, so adding this component
	/// resolves the fields at once.
	/// </summary>
	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}

	/// <summary>
	/// Forwards to btnBackClicked only when a callback has been set.
	/// </summary>
	private void OnbtnBackButtonClicked(GameObject button)
	{
		if (btnBackClicked != null)
		{
			btnBackClicked(button);
		}
	}

	private void OnbtnReplayButtonClicked(GameObject button)
	{
		if (btnReplayClicked != null)
		{
			btnReplayClicked(button);
		}
	}
}

/// <summary>
/// Card group cell inside the result layout. It works like MatchCardGroupView, except its lookups
/// carry the cardGroupInfo/ prefix, so they start from a cardGroupInfo child below its own object.
/// </summary>
public class cardGroupView : MonoBehaviour
{
	private bool isInited = false;

	public PsdLayerSpriteFont inputType;
    public PsdLayerSpriteFont inputNumber;

    public UISprite spCard1;
    public UISprite spCard2;
    public UISprite spCard3;
    public UISprite spCard4;

	public void InitView()
	{
		isInited = true;


        inputType = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "cardGroupInfo/inputType");
        inputNumber = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "cardGroupInfo/inputNumber");

        spCard1 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "cardGroupInfo/cardsGroup/spCard1");
        spCard2 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "cardGroupInfo/cardsGroup/spCard2");
        spCard3 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "cardGroupInfo/cardsGroup/spCard3");
        spCard4 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "cardGroupInfo/cardsGroup/spCard4");
	}

	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}
}
