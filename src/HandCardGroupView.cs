/*
 * One hand column: its order index, its card grid and its current card views.
 */
using UnityEngine;

public class HandCardGroupView : MonoBehaviour {

	public int index;
	public UIGrid cardGrid;

	public HandCardView[] cardsArr
	{
		get{ 
			return gameObject.GetComponentsInChildren<HandCardView>();
		}
	}

}
