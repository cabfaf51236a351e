/*
 * Forces one render queue value onto the shared material of every Renderer in this object's
 * hierarchy, both in the editor and at runtime. Start collects the transforms once, and the same
 * pass then runs on each Update. In play mode with runOnlyOnce set, the component disables itself
 * after the first pass.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class SZUIRenderQueue : MonoBehaviour
{
    public int renderQueue = 3000;
    public bool runOnlyOnce = true;

    private List<Transform> _childArrayList = new List<Transform>(10);

    public SZUIRenderQueue()
    {

    }

    // Use this for initialization
    void Start()
    {
        FindAllChilds(this.transform);
        Update();
    }

    // Update is called once per frame
    void Update()
    {
        UpdateChild();
    }

    private void UpdateChild()
    {
        for (int i = 0; i < _childArrayList.Count; i++)
        {
            Transform child = _childArrayList[i];

            if (child.GetComponent<Renderer>() != null && child.GetComponent<Renderer>().sharedMaterial != null)
            {
                // Changing sharedMaterial moves every other object that uses the same material to
                // this queue as well.
                child.GetComponent<Renderer>().sharedMaterial.renderQueue = renderQueue;
            }
        }

        // Outside play mode it keeps running, so edits to renderQueue in the inspector apply
        // straight away.
        if (runOnlyOnce && UnityEngine.Application.isPlaying)
        {
            enabled = false;
        }
    }


    /// <summary>
    /// Walks the tree depth-first, children before parent, so the root is added last; children
    /// added after Start are never picked up.
    /// </summary>
    private void FindAllChilds(Transform treeSource)
    {
        if (treeSource.childCount > 0)
        {
            for (int i = 0; i < treeSource.childCount; i++)
            {
                FindAllChilds(treeSource.GetChild(i));
            }
        }
        _childArrayList.Add(treeSource);
    }
}
