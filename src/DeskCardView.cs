/*
 * Shows the card sprite picked from the ID, or hides the sprite when the ID is zero or negative;
 * SetHideCard overrides the name.
 */
using UnityEngine;

public class DeskCardView :  BaseCardView
{
	public UISprite cardSP;
	
	public override void SetSPView ()
	{
		if(CardID<=0){
			cardSP.gameObject.SetActive(false);
			return;
		}
		cardSP.gameObject.SetActive(true);
		int SP_id = CardID > 100 ? CardID - 100 : CardID;
		cardSP.spriteName = CardID > 100 ? "b_s_card"+SP_id : "s_s_card" + SP_id; 
	}
	public void SetHideCard(){
		cardSP.spriteName = "card_black_small";
	}
}
