/*
 * Sets the card sprite from its ID: an ID above 100 loses 100 and takes the b_card prefix,
 * otherwise s_card.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class HandCardView : BaseCardView
{
	public UISprite cardView;
	[HideInInspector]
	public int tempGroupId = 0;
	public CardData cData;
	
	public override void SetSPView ()
	{
		int SP_id = CardID > 100 ? CardID - 100 : CardID;
		cardView.spriteName = CardID > 100 ? "b_card"+SP_id : "s_card" + SP_id;
	}
}
