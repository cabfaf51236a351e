/*
 * Keeps the GameObject this sits on alive across scene loads, from its Start call onward.
 */
using UnityEngine;

public class DontDestory : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Object.DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
