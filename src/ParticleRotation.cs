/*
 * Each frame, sets the particle start rotation to 90 degrees minus the grandparent's local z
 * angle, in radians. For example, z = 30 gives about 1.047 radians.
 */
using UnityEngine;

/// <summary>
/// 用于处理当旋转时特效方向保持不变
/// </summary>
[RequireComponent(typeof(ParticleSystem))]
public class ParticleRotation : MonoBehaviour
{
    [SerializeField]
    private GameObject parent;

    private ParticleSystem particle;

    void Start()
    {
        particle = GetComponent<ParticleSystem>();
    }

    void Update()
    {
        particle.startRotation = (90 - parent.transform.parent.transform.localEulerAngles.z) * Mathf.Deg2Rad;
    }
}
