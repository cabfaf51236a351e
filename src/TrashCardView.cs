/*
 * Maps the ID to a sprite name: 112 gives b_s_card12, 9 gives s_s_card9.
 */
using UnityEngine;

public class TrashCardView : BaseCardView
{
	public UISprite cardSP;
	
	public override void SetSPView ()
	{
		int SP_id = CardID > 100 ? CardID - 100 : CardID;
		cardSP.spriteName = CardID > 100 ? "b_s_card"+SP_id : "s_s_card" + SP_id;
	}
}
