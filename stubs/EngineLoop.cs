// Stand-in for the Unity engine's player loop and its layout assets: runs frames (Start, Update,
// Invoke, coroutines, end-of-frame destroys), work handed over from other threads, and builds a
// GameObject tree from a layout file of Resources/. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(float at, Action action)> timers = new List<(float, Action)>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Hands work from any thread to the next frame.</summary>
        public static void Post(Action action) { posted.Enqueue(action); }

        /// <summary>Runs an action on the frame loop after a delay in seconds.</summary>
        public static void Schedule(float delay, Action action) { timers.Add((Time.now + delay, action)); }

        /// <summary>Every live object of the scene, parents before children.</summary>
        public static IEnumerable<GameObject> SceneObjects()
        {
            var stack = new Stack<GameObject>(roots.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                var go = stack.Pop();
                if (go.destroyed) continue;
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--) stack.Push(go.transform.children[i].gameObject);
            }
        }

        /// <summary>One frame: handed-over work, Start, Update, Invoke, coroutines, timers, destroys.</summary>
        public static void Frame()
        {
            float now = Time.now;
            Time.deltaTime = Math.Max(now - Time.time, 0.0001f);
            Time.time = now;
            Action action;
            while (posted.TryDequeue(out action)) Run(action);
            var live = SceneObjects().ToList().SelectMany(go => go.components.ToArray()).ToList();
            foreach (var c in live)
                if (c.awoken && !c.started && c.isLive) { c.started = true; Send(c, "Start"); }
            foreach (var c in live)
                if (c.started && c.isLive) Send(c, "Update");
            foreach (var mb in live.OfType<MonoBehaviour>())
            {
                foreach (var inv in mb.invokes.ToArray())
                {
                    if (mb.destroyed || !mb.invokes.Contains(inv) || inv.at > now) continue;
                    mb.invokes.Remove(inv);
                    if (inv.repeat >= 0) mb.invokes.Add((inv.method, inv.at + Math.Max(inv.repeat, 0.001f), inv.repeat));
                    Send(mb, inv.method);
                }
            }
            foreach (var co in coroutines.ToArray()) if (co.resumeAt <= now) Step(co);
            foreach (var t in timers.ToArray())
                if (t.at <= now) { timers.Remove(t); Run(t.action); }
            while (destroyQueue.Count > 0)
            {
                var batch = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (var o in batch) o.DestroyNow();
            }
        }

        static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.Log(e.Message, e.ToString(), LogType.Exception); }
        }

        internal static void Step(Coroutine co)
        {
            while (true)
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy || co.stack.Count == 0) { coroutines.Remove(co); return; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.Log(e.Message, e.ToString(), LogType.Exception); coroutines.Remove(co); return; }
                if (!more) { co.stack.Pop(); continue; }
                if (top.Current is IEnumerator inner) { co.stack.Push(inner); continue; }
                // Every yield other than a nested enumerator or WaitForSeconds resumes on the next
                // frame in this stub, whereas Unity holds WaitForEndOfFrame until the end of the
                // same frame and waits for WaitForFixedUpdate, async operations and custom yield
                // instructions to finish.
                co.resumeAt = Time.now + (top.Current is WaitForSeconds w ? w.seconds : 0.000001f);
                return;
            }
        }

        /// <summary>Calls a message method (any access) of a component by name; an exception is
        /// logged and the frame goes on.</summary>
        internal static void Send(Component c, string message, params object[] args)
        {
            var key = (c.GetType(), message, args.Length);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (var t = c.GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException.Message, e.InnerException.ToString(), LogType.Exception); }
        }

        /// <summary>OnEnable once, until OnDisable.</summary>
        internal static void Enable(Component c)
        {
            if (c.enabledSent) return;
            c.enabledSent = true;
            Send(c, "OnEnable");
        }

        internal static void Disable(Component c)
        {
            if (!c.enabledSent) return;
            c.enabledSent = false;
            Send(c, "OnDisable");
        }

        /// <summary>Sends a message to every component of an object, as NGUI's camera does.</summary>
        public static void SendMessage(GameObject go, string message, params object[] args)
        {
            // A component without the method is skipped silently (Send returns on no match), while
            // Unity's GameObject.SendMessage by default requires a receiver and logs an error when
            // none exists.
            foreach (var c in go.components.ToArray())
                if (!c.destroyed && c.isLive) Send(c, message, args);
        }
    }

    /// <summary>
    /// A layout file: one object per line, indented two spaces a level. A line holds the object's
    /// name, then the type names of its components, `!inactive` for an inactive object, and
    /// `Type.member=value` for values set in the inspector. A value is a number, a word, or `@path`
    /// (`@path:Type`) for an object of the same layout by its path below the top object (`@.` is the top object); `@a;@b` is a list; `@path:Type.Method` is
    /// an EventDelegate calling that method.
    /// </summary>
    internal static class Layout
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        internal static GameObject Parse(string name, string[] lines)
        {
            GameObject top = null;
            var stack = new List<GameObject>();
            var values = new List<(GameObject go, string member, string value)>();
            foreach (var raw in lines)
            {
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int level = (raw.Length - raw.TrimStart(' ').Length) / 2;
                var tokens = raw.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var go = new GameObject(tokens[0], true);
                if (level == 0) top = go;
                else go.transform.Attach(stack[level - 1].transform);
                if (stack.Count > level) stack.RemoveRange(level, stack.Count - level);
                stack.Add(go);
                foreach (var token in tokens.Skip(1))
                {
                    int eq = token.IndexOf('=');
                    if (token == "!inactive") go.SetActive(false);
                    else if (eq > 0) values.Add((go, token.Substring(0, eq), token.Substring(eq + 1)));
                    else go.AddComponent(FindType(token));
                }
            }
            foreach (var v in values) Set(top, v.go, v.member, v.value);
            return top;
        }

        internal static Type FindType(string name)
        {
            Type t;
            if (types.TryGetValue(name, out t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                .FirstOrDefault(x => (x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x));
            if (t == null) throw new ArgumentException("no component type " + name);
            return types[name] = t;
        }

        static void Set(GameObject top, GameObject go, string member, string value)
        {
            int dot = member.LastIndexOf('.');
            var comp = dot < 0 ? go.transform : go.GetComponent(FindType(member.Substring(0, dot)));
            string memberName = member.Substring(dot + 1);
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = comp.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(memberName, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(comp, Convert(top, value, f.FieldType)); return; }
                var p = t.GetProperty(memberName, all | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(comp, Convert(top, value, p.PropertyType)); return; }
            }
            throw new ArgumentException("no member " + member + " on " + go.name);
        }

        static object Convert(GameObject top, string value, Type type)
        {
            var inv = CultureInfo.InvariantCulture;
            if (type == typeof(string)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type.IsPrimitive) return System.Convert.ChangeType(value, type, inv);
            if (type.IsArray || type.IsGenericType)
            {
                var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = value.Split(';').Select(v => Convert(top, v, element)).ToArray();
                var arr = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(items[i], i);
                return type.IsArray ? arr : Activator.CreateInstance(type, arr);
            }
            if (type == typeof(EventDelegate))
            {
                int dot = value.LastIndexOf('.');
                return new EventDelegate((MonoBehaviour)Convert(top, value.Substring(0, dot), typeof(MonoBehaviour)), value.Substring(dot + 1));
            }
            string path = value.TrimStart('@');
            string compName = null;
            int colon = path.IndexOf(':');
            if (colon >= 0) { compName = path.Substring(colon + 1); path = path.Substring(0, colon); }
            var target = path == "." ? top.transform : top.transform.Find(path);
            if (target == null) throw new ArgumentException("no object " + path + " in layout " + top.name);
            if (type == typeof(GameObject)) return target.gameObject;
            return target.gameObject.GetComponent(compName != null ? FindType(compName) : type);
        }
    }
}
