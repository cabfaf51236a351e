/*
 * Drains the sprite's fill by a fixed step each frame. When the fill is empty, it ends the
 * parent's voice chat and hides the parent. Enabling again refills it.
 */
using UnityEngine;

public class SpriteProgressController : MonoBehaviour {
    private UISprite spProgress;
	// Use this for initialization
	void Start () {
        spProgress = gameObject.GetComponent<UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
        if (spProgress.fillAmount > 0)
        {
            // The step is per frame, not per second: from 1 at 0.002 per frame, the fill empties
            // after 500 frames.
            spProgress.fillAmount = spProgress.fillAmount - 0.002f;
        }
        else
        {
            gameObject.transform.parent.gameObject.GetComponent<VoiceChatGroupView>().EndVoiceChat(false);
            gameObject.transform.parent.gameObject.SetActive(false);
        }
	}
    void OnEnable()
    {
        if (spProgress == null)
        {
            spProgress = gameObject.GetComponent<UISprite>();
        }
        spProgress.fillAmount = 1;
    }
}
