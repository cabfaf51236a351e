// Stand-in for the Unity engine's object tree: GameObject, Component, Behaviour, MonoBehaviour,
// Transform and the few engine components the game's code touches, with Unity's message order
// (Awake, OnEnable, Start, Update, OnDisable, OnDestroy). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken, started, enabledSent;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

        internal bool isLive { get { return !destroyed && gameObject.activeInHierarchy && (!(this is Behaviour b) || b.enabled); } }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            EngineLoop.Disable(this);
            if (awoken) EngineLoop.Send(this, "OnDestroy");
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (gameObject != null && gameObject.activeInHierarchy && awoken && !destroyed)
                {
                    if (value) EngineLoop.Enable(this); else EngineLoop.Disable(this);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<(string method, float at, float repeat)> invokes = new List<(string, float, float)>();

        public void Invoke(string methodName, float time) { invokes.Add((methodName, Time.time + time, -1)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { invokes.Add((methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { invokes.Clear(); }

        /// <summary>Runs the routine now up to its first yield; it goes on in later frames and stops
        /// when the object is inactive or destroyed.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this };
            co.stack.Push(routine);
            EngineLoop.coroutines.Add(co);
            EngineLoop.Step(co);
            return co;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        [SerializeField] bool active = true;
        internal bool isAsset;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            var t = new Transform { gameObject = this };
            components.Add(t);
            if (!asset) EngineLoop.roots.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !isAsset && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool before = activeInHierarchy;
            active = value;
            if (activeInHierarchy != before) Propagate(this, !before);
        }

        /// <summary>Sends Awake and OnEnable (or OnDisable) down a subtree whose activity changed.</summary>
        internal static void Propagate(GameObject go, bool on)
        {
            foreach (var c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                if (on)
                {
                    if (!c.awoken) { c.awoken = true; EngineLoop.Send(c, "Awake"); }
                    if (!c.destroyed && go.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) EngineLoop.Enable(c);
                }
                else EngineLoop.Disable(c);
                if (go.activeInHierarchy != on) return;
            }
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.active && !child.destroyed) Propagate(child.gameObject, on);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.type) == null) AddComponent(req.type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy)
            {
                c.awoken = true;
                EngineLoop.Send(c, "Awake");
                if (!c.destroyed && activeInHierarchy && (!(c is Behaviour b) || b.enabled)) EngineLoop.Enable(c);
            }
            return c;
        }

        internal Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (var c in go.components) if (c is T t && !c.destroyed) found.Add(t);
            foreach (var child in go.transform.children) if (!child.destroyed) Collect(child.gameObject, includeInactive, found);
        }

        /// <summary>The first active object of the scene with this name.</summary>
        public static GameObject Find(string name)
        {
            return EngineLoop.SceneObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray())
            {
                EngineLoop.Disable(c);
                if (c.awoken) EngineLoop.Send(c, "OnDestroy");
                c.destroyed = true;
            }
            destroyed = true;
            transform.Detach();
        }

        /// <summary>Copies a tree: new components of the same types with their serialized fields;
        /// references into the tree are pointed at the copies.</summary>
        internal static GameObject Clone(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(source, null, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component from && !(from is Transform)) Serialized.Copy(from, (Component)pair.Value, map);
            if (copy.activeInHierarchy) Propagate(copy, true);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, false);
            go.active = source.active;
            map[source] = go;
            var t = go.transform;
            t.localPosition = source.transform.localPosition;
            t.localRotation = source.transform.localRotation;
            t.localScale = source.transform.localScale;
            map[source.transform] = t;
            if (parent != null) t.Attach(parent);
            foreach (var c in source.components.Skip(1))
            {
                if (c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in source.transform.children.ToArray())
                if (!child.destroyed) CopyTree(child.gameObject, t, map);
            return go;
        }
    }

    /// <summary>What Unity serializes of a component: public and [SerializeField] fields of plain
    /// values, engine objects, and arrays and lists of them.</summary>
    internal static class Serialized
    {
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] Fields(Type type)
        {
            FieldInfo[] list;
            if (fields.TryGetValue(type, out list)) return list;
            var all = new List<FieldInfo>();
            for (var t = type; t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && Storable(f.FieldType))
                        all.Add(f);
            return fields[type] = all.ToArray();
        }

        static bool Storable(Type t)
        {
            if (t.IsArray) return Storable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Storable(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t == typeof(EventDelegate)
                || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Quaternion) || t == typeof(Color);
        }

        internal static void Copy(Component from, Component to, Dictionary<Object, Object> map)
        {
            Func<object, object> remap = v => v is Object o && map.TryGetValue(o, out var n) ? n
                : v is EventDelegate d && d.target != null ? new EventDelegate(map.TryGetValue(d.target, out var t) ? (MonoBehaviour)t : d.target, d.methodName) : v;
            foreach (var f in Fields(from.GetType()))
            {
                object v = f.GetValue(from);
                if (v is Array arr)
                {
                    var copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
                    for (int i = 0; i < arr.Length; i++) copy.SetValue(remap(arr.GetValue(i)), i);
                    v = copy;
                }
                else if (v is IList list && f.FieldType.IsGenericType)
                {
                    var copy = (IList)Activator.CreateInstance(f.FieldType);
                    foreach (var item in list) copy.Add(remap(item));
                    v = copy;
                }
                else v = remap(v);
                f.SetValue(to, v);
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 localPos = Vector3.zero, scale = Vector3.one;
        Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
        public Vector3 localScale { get { return scale; } set { scale = value; } }
        public Vector3 localEulerAngles { get { return rotation.eulerAngles; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        internal Quaternion worldRotation { get { return parentTransform == null ? rotation : parentTransform.worldRotation * rotation; } }
        internal Vector3 lossyScale { get { return parentTransform == null ? scale : Vector3.Scale(parentTransform.lossyScale, scale); } }

        internal Vector3 TransformPoint(Vector3 p) { return position + worldRotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = worldRotation.Inverse() * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
            set { localPos = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        /// <summary>Setting the parent keeps the world position, as Unity does.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (value == parentTransform) return;
                var world = position;
                var worldRot = worldRotation;
                var worldScale = lossyScale;
                bool before = gameObject.activeInHierarchy;
                Detach();
                if (value != null) Attach(value);
                else if (!gameObject.isAsset) EngineLoop.roots.Add(gameObject);
                position = world;
                rotation = value == null ? worldRot : value.worldRotation.Inverse() * worldRot;
                var ps = value == null ? Vector3.one : value.lossyScale;
                scale = new Vector3(ps.x == 0 ? 0 : worldScale.x / ps.x, ps.y == 0 ? 0 : worldScale.y / ps.y, ps.z == 0 ? 0 : worldScale.z / ps.z);
                if (gameObject.activeInHierarchy != before) GameObject.Propagate(gameObject, !before);
            }
        }

        internal void Attach(Transform p)
        {
            EngineLoop.roots.Remove(gameObject);
            parentTransform = p;
            p.children.Add(this);
            gameObject.isAsset = p.gameObject.isAsset;
        }

        internal void Detach()
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else EngineLoop.roots.Remove(gameObject);
            parentTransform = null;
        }

        /// <summary>The child at a '/'-separated path of names below this one.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part && !c.destroyed);
                if (t == null) return null;
            }
            return t;
        }
    }

    public class AudioSource : Behaviour
    {
        float startedAt = -1, pausedAt;
        public AudioClip clip { get; set; }
        /// <summary>
        /// Volume starts at 0 here, while a Unity AudioSource starts at 1.
        /// </summary>
        public float volume { get; set; }
        /// <summary>
        /// Pitch starts at 0 here, while a Unity AudioSource starts at 1.
        /// </summary>
        public float pitch { get; set; }
        /// <summary>
        /// Decided only from the clock and the clip's length, and no sound is ever played in this
        /// stub.
        /// </summary>
        public bool isPlaying { get { return startedAt >= 0 && clip != null && Time.now - startedAt < clip.length; } }
        public float time
        {
            get { return startedAt >= 0 ? Time.now - startedAt : pausedAt; }
            set { pausedAt = value; if (startedAt >= 0) startedAt = Time.now - value; }
        }
        /// <summary>
        /// Only notes the start time in this stub, while Unity's Play starts the clip over from its
        /// start position.
        /// </summary>
        public void Play() { startedAt = Time.now - pausedAt; pausedAt = 0; }
        public void Pause() { if (startedAt >= 0) pausedAt = Time.now - startedAt; startedAt = -1; }
    }

    public class ParticleSystem : Component
    {
        public float startRotation { get; set; }
        public float startSize { get; set; }
        public float startSpeed { get; set; }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }
    }
}
