/*
 * Instantiates a prefab as a child of this object when the object is enabled, loading it from
 * Resources by PrefabPath if no Prefab is assigned. It then sets isCreated and fires
 * OnPrefabCreated. An existing Instance blocks re-creation, so toggling the object does not
 * duplicate the child; Clean destroys it.
 */
using System;
using UnityEngine;
using PathologicalGames;

public class PrefabCreator : MonoBehaviour
{
    public GameObject Prefab;
    public GameObject DebugPrefab;
    public GameObject Instance;
    public string PrefabPath;
    public Action OnPrefabCreated;



    private bool _isCreated;

    public bool isCreated
    {
        get { return _isCreated; }
        set { _isCreated = value; }
    }

    [ContextMenu("Execute")]
    void OnEnable()
    {
        if (Prefab == null && !String.IsNullOrEmpty(PrefabPath))
        {
            Prefab = Resources.Load(PrefabPath) as GameObject;
        }

        if (Instance == null)
        {
            // If Prefab is still null here, because PrefabPath was empty or did not load,
            // Instantiate throws.
            Instance = GameObject.Instantiate(Prefab);
            Instance.transform.parent = this.gameObject.transform;
            Instance.transform.localPosition = Vector3.zero;
            Instance.transform.localScale = Vector3.one;
            Instance.name = Prefab.name;

            isCreated = true;

            // OnPrefabCreated must be assigned before the object is enabled to catch the first
            // creation.
            if (OnPrefabCreated != null)
            {
                OnPrefabCreated();
            }

            CreateDebugButton();
        }
    }

    public void CreateDebugButton()
    {
    }


    public void Clean()
    {
        // After Destroy completes, Unity's null check reports Instance as null, so the next enable
        // builds a fresh child.
        GameObject.Destroy(Instance);
    }
}
