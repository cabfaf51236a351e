/*
 * Component with Start and Update lifecycle hooks that both have empty bodies.
 */
using UnityEngine;

public class ActionEffectView : MonoBehaviour {

	void Start () {
	}
	

	void Update () {
	
	}
}
