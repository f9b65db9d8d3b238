// The engine's player loop, standing in for what Unity runs between frames: the scene's root objects,
// Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy in the engine's order, coroutines, Invoke,
// tweens, scene loads and deferred Destroy, all on a simulated clock that only Frame advances. The host
// program (and a test) drives it, presses keys and clicks objects through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Routines = new List<Coroutine>();
        static readonly List<(Object obj, float at)> s_Destroys = new List<(Object, float)>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        internal static bool CreatingAsset;

        /// <summary>Lets the loop's per-frame services (tweens, scene loads) hook in.</summary>
        public static event Action<float> FrameServices;

        class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float repeat;
        }

        /// <summary>Clears the scene and the clock, as a fresh start of the player.</summary>
        public static void Reset()
        {
            // An OnDestroy may make new objects; they go too.
            for (int i = 0; i < 10 && s_Roots.Count > 0; i++)
                foreach (GameObject go in s_Roots.ToList()) DestroyNow(go);
            s_Roots.Clear();
            Debug.LastException = null;
            s_Behaviours.Clear();
            s_Routines.Clear();
            s_Destroys.Clear();
            s_Invokes.Clear();
            s_KeysDown.Clear();
            Time.Reset();
            ResetHooks?.Invoke();
        }

        /// <summary>Static state of other stand-ins (tweens, prefs, scenes) clears itself through this.</summary>
        public static event Action ResetHooks;

        /// <summary>Runs one frame of deltaTime seconds.</summary>
        public static void Frame(float deltaTime = 1f / 30f)
        {
            Time.Advance(deltaTime);
            foreach (MonoBehaviour b in s_Behaviours.ToList())
            {
                if (!b.m_Started && b.isActiveAndEnabled)
                {
                    b.m_Started = true;
                    object r = Call(b, "Start");
                    if (r is System.Collections.IEnumerator e && b.isActiveAndEnabled) b.StartCoroutine(e);
                }
            }
            // FixedUpdate runs exactly once per frame, just before Update, whatever the deltaTime.
            // Unity instead runs it zero or more times a frame on its own fixed timestep.
            Each("FixedUpdate");
            Each("Update");
            foreach (Coroutine c in s_Routines.ToList())
            {
                if (c.m_Done || !c.m_Owner || !c.m_Owner.gameObject.activeInHierarchy) continue;
                if (c.Ready()) c.Step();
            }
            s_Routines.RemoveAll(c => c.m_Done);
            RunInvokes();
            FrameServices?.Invoke(deltaTime);
            Each("LateUpdate");
            RunDestroys();
            s_KeysDown.Clear();
        }

        /// <summary>Runs frames until the clock has moved on by seconds.</summary>
        public static void Advance(float seconds, float deltaTime = 1f / 30f)
        {
            float end = Time.time + seconds - 1e-4f;
            do Frame(deltaTime); while (Time.time < end);
        }

        static void Each(string method)
        {
            foreach (MonoBehaviour b in s_Behaviours.ToList())
                if (b.m_Started && b.isActiveAndEnabled) Call(b, method);
        }

        static MethodInfo Lookup(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            s_Methods[(type, name)] = m;
            return m;
        }

        static object Call(MonoBehaviour b, string method)
        {
            MethodInfo m = Lookup(b.GetType(), method);
            if (m == null) return null;
            try
            {
                return m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        // ---- scene membership ----

        internal static void AddRoot(GameObject go)
        {
            if (!s_Roots.Contains(go)) s_Roots.Add(go);
        }

        internal static void RemoveRoot(GameObject go) => s_Roots.Remove(go);

        public static IEnumerable<GameObject> Roots() => s_Roots.Where(g => !g.m_Destroyed).ToList();

        public static IEnumerable<GameObject> AllSceneObjects()
        {
            var list = new List<GameObject>();
            foreach (GameObject r in Roots()) Walk(r.transform, list);
            return list;
        }

        static void Walk(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform c in t.m_Children.ToList()) Walk(c, list);
        }

        /// <summary>Destroys every root object not kept across loads (a new scene).</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in s_Roots.ToList())
                if (!go.m_DontDestroy) DestroyNow(go);
        }

        // ---- lifecycle ----

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour b) || b.m_Awoken) return;
            b.m_Awoken = true;
            s_Behaviours.Add(b);
            Call(b, "Awake");
            if (b.enabled && !b.m_Destroyed && b.gameObject.activeInHierarchy && !b.m_EnabledCalled)
            {
                b.m_EnabledCalled = true;
                Call(b, "OnEnable");
            }
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            var comps = new List<Component>();
            Gather(go, comps);
            if (active)
            {
                foreach (Component c in comps)
                {
                    if (c.m_Destroyed || !c.gameObject.activeInHierarchy) continue;
                    if (c is MonoBehaviour b && !b.m_Awoken) Awaken(b);
                    else if (c is MonoBehaviour e && e.enabled && !e.m_EnabledCalled)
                    {
                        e.m_EnabledCalled = true;
                        Call(e, "OnEnable");
                    }
                }
            }
            else
            {
                foreach (Component c in comps)
                {
                    if (c is MonoBehaviour b && b.m_EnabledCalled && !b.gameObject.activeInHierarchy)
                    {
                        b.m_EnabledCalled = false;
                        StopRoutines(b, r => true);
                        Call(b, "OnDisable");
                    }
                }
            }
        }

        static void Gather(GameObject go, List<Component> list)
        {
            list.AddRange(go.m_Components);
            foreach (Transform t in go.transform.m_Children.ToList()) Gather(t.gameObject, list);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour m) || !m.gameObject.activeInHierarchy) return;
            if (!m.m_Awoken) return;
            if (m.enabled && !m.m_EnabledCalled)
            {
                m.m_EnabledCalled = true;
                Call(m, "OnEnable");
            }
            else if (!m.enabled && m.m_EnabledCalled)
            {
                m.m_EnabledCalled = false;
                Call(m, "OnDisable");
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj.m_DestroyQueued) return;
            obj.m_DestroyQueued = true;
            s_Destroys.Add((obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            var due = s_Destroys.Where(d => d.at <= Time.time + 1e-5f).ToList();
            s_Destroys.RemoveAll(d => d.at <= Time.time + 1e-5f);
            foreach (var d in due) DestroyNow(d.obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) HierarchyActiveChanged(go, false);
                var comps = new List<Component>();
                Gather(go, comps);
                foreach (Component c in comps)
                {
                    if (c is MonoBehaviour b && b.m_Awoken) Call(b, "OnDestroy");
                }
                if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
                else s_Roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Transform t)
            {
                // Unity refuses to destroy a Transform and logs an error. Here, destroying a
                // Transform destroys its whole GameObject.
                DestroyNow(t.gameObject);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b)
                {
                    if (b.m_EnabledCalled)
                    {
                        b.m_EnabledCalled = false;
                        StopRoutines(b, r => true);
                        Call(b, "OnDisable");
                    }
                    if (b.m_Awoken) Call(b, "OnDestroy");
                    s_Behaviours.Remove(b);
                }
                c.gameObject.m_Components.Remove(c);
                c.m_Destroyed = true;
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.m_Destroyed = true;
            foreach (Component c in go.m_Components)
            {
                c.m_Destroyed = true;
                if (c is MonoBehaviour b)
                {
                    s_Behaviours.Remove(b);
                    StopRoutines(b, r => true);
                    s_Invokes.RemoveAll(i => i.owner == b);
                }
            }
            foreach (Transform t in go.transform.m_Children) MarkDestroyed(t.gameObject);
        }

        // ---- coroutines and invokes ----

        internal static void StartRoutine(Coroutine c)
        {
            s_Routines.Add(c);
            c.Step();
        }

        internal static void StopRoutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_Routines)
                if (ReferenceEquals(c.m_Owner, owner) && which(c)) c.Stop();
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry i in s_Invokes.ToList())
            {
                if (i.at > Time.time + 1e-5f || !s_Invokes.Contains(i)) continue;
                if (!i.owner) { s_Invokes.Remove(i); continue; }
                if (i.repeat > 0) i.at += i.repeat;
                else s_Invokes.Remove(i);
                if (!i.owner.isActiveAndEnabled && i.repeat > 0) continue;
                Call(i.owner, i.method);
            }
        }

        // ---- input ----

        /// <summary>Holds a key down for the next frame.</summary>
        public static void PressKey(KeyCode key) => s_KeysDown.Add(key);

        /// <summary>
        /// A click on an object, as the event system sends it: pointer down, up and click, each to the
        /// nearest object upward from the target that handles it. False when the target is inactive.
        /// </summary>
        public static bool Click(GameObject target)
        {
            if (!target || !target.activeInHierarchy) return false;
            // No raycast is made: the target stands for the object under the pointer, and each of
            // the three events finds its own handler upward from it. Unity's input module sends
            // the click only if the click handler found on release is the object that took pointer
            // down. So a down handler on a child and a click handler on its parent yield a click
            // here but not in Unity.
            var data = new PointerEventData(null) { position = target.transform.position, pointerEnter = target, pointerPress = target };
            Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            Execute<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            Execute<IPointerClickHandler>(target, h => h.OnPointerClick(data));
            return true;
        }

        /// <summary>A drag of the target from one screen point to another in steps, one frame a step.</summary>
        public static bool Drag(GameObject target, Vector2 from, Vector2 to, int steps = 5)
        {
            if (!target || !target.activeInHierarchy) return false;
            var data = new PointerEventData(null) { position = from, pointerEnter = target, pointerPress = target, pointerDrag = target };
            Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
            // Begin drag follows pointer down at once, without Unity's drag threshold. End drag
            // also comes before pointer up, while Unity's input module sends pointer up first.
            Execute<IBeginDragHandler>(target, h => h.OnBeginDrag(data));
            for (int i = 1; i <= steps; i++)
            {
                data.position = Vector2.Lerp(from, to, (float)i / steps);
                Execute<IDragHandler>(target, h => h.OnDrag(data));
                Frame();
            }
            Execute<IEndDragHandler>(target, h => h.OnEndDrag(data));
            Execute<IPointerUpHandler>(target, h => h.OnPointerUp(data));
            return true;
        }

        /// <summary>Sends one pointer event to the nearest object upward from the target that handles it.</summary>
        public static bool Execute<T>(GameObject target, Action<T> call) where T : class
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.m_Components.OfType<T>().Where(h => !(h is Behaviour b) || b.isActiveAndEnabled).ToList();
                if (handlers.Count == 0) continue;
                foreach (T h in handlers) call(h);
                return true;
            }
            return false;
        }

        /// <summary>An object by its path from a root object, active or not.</summary>
        public static GameObject FindPath(string path)
        {
            path = path.Trim('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            // Unlike GameObject.Find, this also reaches inactive objects. When roots share a name,
            // the one added last is searched first, falling back to earlier ones if the rest of
            // the path is not under it.
            foreach (GameObject root in Roots().Reverse())
            {
                if (root.name != first) continue;
                Transform t = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
                if (t != null) return t.gameObject;
            }
            return null;
        }
    }
}
