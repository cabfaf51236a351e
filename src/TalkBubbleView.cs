/*
 * Shows the bubble for a given number of seconds, then hides it once the frame-time countdown
 * passes zero.
 */
using UnityEngine;

public class TalkBubbleView : MonoBehaviour {
    private float duration;

    public void SetTime(int time)
    {
        gameObject.SetActive(true);
        duration = time;
    }
    void Update()
    {
        duration -= Time.deltaTime;
        if (duration < 0)
        {
            gameObject.SetActive(false);
        }
    }
}
