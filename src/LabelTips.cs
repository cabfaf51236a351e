/*
 * Shows a short floating text message by spawning a pooled LabelTip, setting its text and colour,
 * and scheduling its return to the pool 1.5 seconds later. OnEnable rewinds both tweens so each
 * reuse replays the fade and the movement from the start.
 */
using UnityEngine;

// Tips
public class LabelTips : MonoBehaviour
{
    public TweenAlpha tweenAlpha;

    public TweenPosition tweenPos;

    public UILabel txtLabel;

    public void TipMsg(string msg)
    {
        this.txtLabel.text = msg;
    }


    void OnEnable()
    {
        this.tweenAlpha.enabled = true;
        this.tweenPos.enabled = true;
        this.tweenAlpha.ResetToBeginning();
        this.tweenPos.ResetToBeginning();
    }


  

    public static void Tip(string msg, GameObject parent, Color color)
    {
        Transform obj = LabelTips.GetTipObj();
        
        obj.gameObject.SetActive(true);

        obj.gameObject.GetComponent<LabelTips>().TipMsg(msg);

        // The position is reset after spawning, so every tip starts at its parent's origin.
        obj.localPosition = Vector3.zero;
        obj.gameObject.GetComponent<LabelTips>().txtLabel.color = color;
    }

    public static Transform GetTipObj()
    {
        Transform obj = PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Spawn("LabelTip");

        // The delayed despawn is queued immediately along with the TipsPanel transform, so callers
        // never clean up the tip themselves.
        PathologicalGames.PoolManager.Pools[GameConfig.POOL_NAME].Despawn(obj, 1.5f, Engine.Instance.TipsPanel.transform);

        return obj;
    }
}
