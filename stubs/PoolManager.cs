// Stand-in for the PoolManager SDK (PathologicalGames): a pool spawns the layout of a name from
// Resources/Pool/ and keeps despawned instances, inactive, for the next spawn of that name. Not the SDK's code.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    /// <summary>
    /// Pools makes a new pool for an unknown name, or for one whose group is null. Despawn keeps
    /// only instances this pool spawned, and stacks each one only once for reuse.
    /// </summary>
    public static class PoolManager
    {
        public static SpawnPoolsDict Pools { get; } = new SpawnPoolsDict();
    }

    public class SpawnPoolsDict
    {
        readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();
        public SpawnPool this[string name]
        {
            get
            {
                SpawnPool pool;
                if (!pools.TryGetValue(name, out pool) || pool.group == null) pools[name] = pool = new SpawnPool(name);
                return pool;
            }
        }
    }

    public class SpawnPool
    {
        internal readonly Transform group;
        readonly Dictionary<string, Stack<Transform>> free = new Dictionary<string, Stack<Transform>>();
        readonly Dictionary<Transform, string> prefabOf = new Dictionary<Transform, string>();

        internal SpawnPool(string name) { group = new GameObject(name + "Pool").transform; }

        /// <summary>An active instance of the layout of that name, under the pool's own object.</summary>
        public Transform Spawn(string prefabName)
        {
            Stack<Transform> stack;
            Transform t = null;
            if (free.TryGetValue(prefabName, out stack))
                while (stack.Count > 0 && t == null) t = stack.Pop();
            if (t == null)
            {
                var prefab = Resources.Load("Pool/" + prefabName) as GameObject;
                if (prefab == null) throw new System.ArgumentException("no prefab " + prefabName);
                t = Object.Instantiate(prefab).transform;
                t.name = prefabName;
                prefabOf[t] = prefabName;
                t.parent = group;
            }
            t.gameObject.SetActive(true);
            return t;
        }

        public void Despawn(Transform instance) { Despawn(instance, group); }

        public void Despawn(Transform instance, Transform parent)
        {
            string prefabName;
            if (instance == null || !prefabOf.TryGetValue(instance, out prefabName)) return;
            instance.gameObject.SetActive(false);
            instance.parent = parent ?? group;
            if (!free.ContainsKey(prefabName)) free[prefabName] = new Stack<Transform>();
            if (!free[prefabName].Contains(instance)) free[prefabName].Push(instance);
        }

        public void Despawn(Transform instance, float seconds) { Despawn(instance, seconds, group); }

        public void Despawn(Transform instance, float seconds, Transform parent)
        {
            EngineLoop.Schedule(seconds, () => { if (instance != null && instance.gameObject.activeSelf) Despawn(instance, parent); });
        }
    }
}
