/*
 * Holds a card's player and card IDs, set together by SetCardView, which then calls the
 * overridable SetSPView to update the view.
 */
using UnityEngine;

public class BaseCardView : MonoBehaviour, ICardView 
{
	private long _playerID;
	private int _cardID;
	
	public long PlayerID {
		get {return this._playerID;}
	}
	
	public int CardID {
		get {return this._cardID;}
	}
	
	public void SetCardView (long playerId,int cardId)
	{
		this._playerID = playerId;
		this._cardID = cardId;
		this.SetSPView ();
	}
	
	public virtual void SetSPView ()
	{
	}
}
