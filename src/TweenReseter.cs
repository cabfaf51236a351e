/*
 * Restarts every UITweener under this object from its beginning and plays it forward each time the
 * object is enabled.
 */
using UnityEngine;

public class TweenReseter : MonoBehaviour {

    [ContextMenu("Execute")]
	void OnEnable () {
        // Inactive children are skipped by this lookup.
        UITweener[] tweens = GetComponentsInChildren<UITweener>();
        for (int i = 0; i < tweens.Length;i++ )
        {
            tweens[i].ResetToBeginning();
            tweens[i].PlayForward();
        }

	}

}
