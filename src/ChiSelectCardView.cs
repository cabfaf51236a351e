/*
 * Draws the card sprite pixel-perfect at 0.6 scale; ID 105 yields b_card5, ID 7 yields s_card7.
 */
using UnityEngine;

public class ChiSelectCardView:BaseCardView
{
	public UISprite cardSP;
	public override void SetSPView ()
	{
		int SP_id = CardID > 100 ? CardID - 100 : CardID;
		cardSP.spriteName = CardID > 100 ?"b_card"+SP_id : "s_card" + SP_id;
		cardSP.MakePixelPerfect();
		this.transform.localScale = Vector3.one*0.6f;
	}
}
