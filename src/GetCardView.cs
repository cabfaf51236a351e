/*
 * Picks the fp_card sprite for the ID, with the b_ prefix above 100 and s_ otherwise.
 */
using UnityEngine;

public class GetCardView : BaseCardView
{
	public UISprite cardSP;
	
	public GameObject cardLight;
	
	public override void SetSPView ()
	{
		int SP_id = CardID > 100 ? CardID - 100 : CardID;
		cardSP.spriteName = CardID > 100 ? "b_fp_card"+SP_id : "s_fp_card" + SP_id;
	}
}
