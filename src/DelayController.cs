/*
 * Attaches a countdown to a GameObject and fires a callback once the delay has elapsed. It then
 * checks its flags in a fixed order and acts on the first one set: deactivate, despawn to the
 * shared pool, or destroy the object; with no flag set it removes only itself. Delay is the entry
 * point that adds and configures the component, and OnEnable resets the count so a reused pooled
 * object starts again from zero.
 */
using System;
using UnityEngine;
using PathologicalGames;


public class DelayController : MonoBehaviour
{
    public System.Action<GameObject> CompleteCallBack;


    public float delayTime;

    public float countTime;

    public bool isDespawnOBJ;
    public bool isDestroyOBJ;
    public bool isInactiveOBJ;

    void Update()
    {

        countTime += Time.deltaTime;

        // With the default delayTime of 0 this holds on the first Update, so the callback runs on
        // the frame after Delay is called.
        if (countTime >= delayTime)
        {
            if (CompleteCallBack != null)
            {
                CompleteCallBack(gameObject);
            }

            if (isInactiveOBJ)
            {
                gameObject.SetActive(false);
            }
            else if (isDespawnOBJ)
            {
                PoolManager.Pools[GameConfig.POOL_NAME].Despawn(transform);
            }
            else if (isDestroyOBJ)
            {
                //当时想有一个对象G1,需要延时销毁，挂载这G1上的对象B1,在G1销毁前玩家主动离开游戏，
                //G1就会Destory然后销毁B1, B1调用销毁对象组件的时候就报错， 所以所有的对象销毁统一用 Despawn
                Destroy(gameObject);
            }
            else
            {
                // Removing just this component leaves the object alive and stops the callback from
                // firing again on the next frame.
                Destroy(this);
            }
        }
    }

    void OnEnable()
    {
        countTime = 0;
    }

    public static DelayController Delay(GameObject obj, System.Action<GameObject> callBack, float delayTime = 0f)
    {
        DelayController currentObj = obj.AddComponent<DelayController>();

        currentObj.CompleteCallBack = callBack;

        currentObj.delayTime = delayTime;

        return currentObj;
    }
}
