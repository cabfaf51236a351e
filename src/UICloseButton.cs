/*
 * Hides the assigned parent object when this object is clicked.
 */
using UnityEngine;

public class UICloseButton : MonoBehaviour {
    public GameObject parent;
	// Use this for initialization
	void Start () {
        UIEventListener.Get(gameObject).onClick = obj=> {
            this.parent.gameObject.SetActive(false);
        };
	}
}
