/*
 * Multiplies the start size, start speed, start rotation and local scale of every ParticleSystem
 * under this object, inactive ones included, by one factor. It is run by hand from the inspector's
 * Execute menu.
 */
using UnityEngine;

public class ParticleScaler : MonoBehaviour {

    public float scale;
     
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    [ContextMenu("Execute")]
    public void InitEffScale() {
        InitParticleScale(this.gameObject, scale);
    }

    private void InitParticleScale(GameObject go , float scale) {
        bool hasParticle = false;
        ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);

        if (GameUtil.IsShowLog)
        {
            GameUtil.LogError("particles : " + particles.Length);
        }

        foreach (ParticleSystem particle in particles) {
            hasParticle = true;
            // Each run multiplies again, so running Execute twice with scale 2 leaves sizes at
            // four times the original.
            particle.startSize *= scale;
            particle.startSpeed *= scale;
            particle.startRotation *= scale;
     
            particle.gameObject.transform.localScale *= scale;
        }

        if (hasParticle) {            
            // The root gets an absolute scale with z pinned to 1, which overwrites any
            // multiplication applied to it in the loop.
            go.transform.localScale = new Vector3(scale, scale, 1);
        }
    }
}
