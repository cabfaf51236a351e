/*
 * Binds a card-group widget. On first enable it looks up a hu-count font layer, four card sprites
 * under cardsGroup and an action label by child path, and keeps them in public fields for callers
 * to fill.
 */
using UnityEngine;

public class CardGroupView : MonoBehaviour
{
    private bool isInited = false;

    // Auto-generated UI properties begin 
    public PsdLayerSpriteFont inputCountHu;
    public UISprite spCard1;
    public UISprite spCard2;
    public UISprite spCard3;
    public UISprite spCard4;
    public UILabel txtActionType;

    // Auto-generated UI properties end 

	public void InitView()
    {
		isInited = true;
		
		// Auto-generated UI codes begin 
		inputCountHu = TinyFrameWork.GameUtility.FindDeepChild<PsdLayerSpriteFont>(gameObject, "inputCountHu");
		spCard1 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "cardsGroup/spCard1");
		spCard2 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "cardsGroup/spCard2");
		spCard3 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "cardsGroup/spCard3");
		spCard4 = TinyFrameWork.GameUtility.FindDeepChild<UISprite>(gameObject, "cardsGroup/spCard4");
		txtActionType = TinyFrameWork.GameUtility.FindDeepChild<UILabel>(gameObject, "txtActionType");
		
		// Auto-generated UI codes end 

		}
		
    private void OnEnable()
    {
        // The flag limits the path lookups to one run per component. InitView is public, so a
        // caller can also run it before the object is ever enabled.
        if (!isInited)
            InitView();
    }

}
