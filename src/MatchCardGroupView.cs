/*
 * Component for one card group cell. On first enable it looks up two sprite-font labels and four
 * card sprites under its own GameObject by the given names, and keeps them in public fields for
 * the caller to fill.
 */
using UnityEngine;

public class MatchCardGroupView : MonoBehaviour
{
	private bool isInited = false;

	public PsdLayerSpriteFont inputType;
    public PsdLayerSpriteFont inputNumber;

    public UISprite spCard1;
    public UISprite spCard2;
    public UISprite spCard3;
    public UISprite spCard4;

	/// <summary>
	/// Sets isInited first, so a later OnEnable does not repeat the lookups.
	/// </summary>
	public void InitView()
	{
		isInited = true;


        inputType = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "inputType");
        inputNumber = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(this.gameObject, "inputNumber");

        spCard1 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "spCard1");
        spCard2 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "spCard2");
        spCard3 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "spCard3");
        spCard4 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(this.gameObject, "spCard4");
	}

	private void OnEnable()
	{
		if (!isInited)
		{
			InitView();
		}
	}
}
