// Stand-in for the Unity engine (headless): the object model, the lifecycle, coroutines, Instantiate and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) && IsNull(b) || ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => id;
        public override string ToString() => $"{name} ({GetType().Name})";

        public static void Destroy(Object obj, float t = 0f) { if (!IsNull(obj)) EngineLoop.ScheduleDestroy(obj, t); }
        /// <summary>
        /// Empty body: unlike Unity, which keeps the target alive through scene loads, nothing
        /// marks it here, so EngineLoop.Reset destroys it along with the rest of the scene.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T Instantiate<T>(T original) where T : Object => Copy(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Copy(original, parent, false, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Copy(original, null, true, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => Copy(original, parent, true, (position, rotation));

        /// <summary>
        /// A null original fails with a NullReferenceException at GetType, whereas Unity throws an
        /// ArgumentException saying the object to instantiate is null.
        /// </summary>
        static T Copy<T>(T original, Transform parent, bool world, (Vector3, Quaternion)? pose) where T : Object
        {
            if (original is Component c) return (T)(Object)Cloner.Clone(c.gameObject, parent, pose).Lookup(c);
            if (original is GameObject g) return (T)(Object)Cloner.Clone(g, parent, pose).root;
            var copy = (T)Activator.CreateInstance(original.GetType());
            Cloner.CopyFields(original, copy, null);
            copy.name = original.name + "(Clone)";
            return copy;
        }
    }

    // Copies a hierarchy the way Instantiate does: serialized fields, references inside the copy remapped.
    internal class Cloner
    {
        readonly Dictionary<Object, Object> map = new Dictionary<Object, Object>();
        public GameObject root;

        public Object Lookup(Object o) => map.TryGetValue(o, out var n) ? n : o;

        public static Cloner Clone(GameObject source, Transform parent, (Vector3 pos, Quaternion rot)? pose)
        {
            var cl = new Cloner();
            var made = new List<GameObject>();
            cl.root = cl.CopyTree(source, made);
            cl.root.name = source.name + "(Clone)";
            foreach (var pair in cl.map.ToList())
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, cl);
            if (parent != null) cl.root.transform.SetParentRaw(parent);
            if (pose.HasValue) { cl.root.transform.position = pose.Value.pos; cl.root.transform.rotation = pose.Value.rot; }
            foreach (var go in made) EngineLoop.Register(go);
            foreach (var go in made) EngineLoop.Activate(go);
            return cl;
        }

        GameObject CopyTree(GameObject src, List<GameObject> made)
        {
            var go = new GameObject(src.name, false, src.transform is RectTransform) { layer = src.layer, tag = src.tag };
            go.activeSelfRaw = src.activeSelf;
            made.Add(go);
            map[src] = go;
            map[src.transform] = go.transform;
            var st = src.transform; var t = go.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            if (st is RectTransform sr && t is RectTransform tr) tr.rect = sr.rect;
            foreach (var comp in src.components)
            {
                if (comp is Transform) continue;
                var n = (Component)Activator.CreateInstance(comp.GetType());
                go.Attach(n);
                if (comp is Behaviour b) ((Behaviour)n).enabledRaw = b.enabled;
                map[comp] = n;
            }
            foreach (Transform child in st) CopyTree(child.gameObject, made).transform.SetParentRaw(t);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Unity's serializer: public or [SerializeField] instance fields; engine components keep all their state.
        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(type, out var fs)) return fs;
                var list = new List<FieldInfo>();
                for (var t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    bool engine = t.Assembly == typeof(Object).Assembly;
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
                        if (engine || ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(f.FieldType))) list.Add(f);
                    }
                }
                return fieldCache[type] = list.ToArray();
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t)) return false;
            return t.Assembly == typeof(Object).Assembly && t.IsValueType || t.IsSerializable && !t.IsGenericType;
        }

        internal static void CopyFields(object from, object to, Cloner cl)
        {
            foreach (var f in SerializedFields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, cl));
        }

        static object CopyValue(object v, Type type, Cloner cl)
        {
            if (v == null) return NewEmpty(type);
            if (v is Object o) return cl == null ? o : cl.Lookup(o);
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (v is Array arr)
            {
                var na = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) na.SetValue(CopyValue(arr.GetValue(i), t.GetElementType(), cl), i);
                return na;
            }
            if (v is IList list && t.IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(t);
                var et = t.GetGenericArguments()[0];
                foreach (var e in list) nl.Add(CopyValue(e, et, cl));
                return nl;
            }
            if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return v;
            if (!t.IsSerializable) return v;
            var copy = Activator.CreateInstance(t);
            CopyFields(v, copy, cl);
            return copy;
        }

        /// <summary>
        /// Only arrays and List&lt;T&gt; get an empty value, so a null field of a [Serializable]
        /// class type stays null, both in a clone and after InitLists. Unity's serializer instead
        /// fills such a field with a new instance.
        /// </summary>
        static object NewEmpty(Type t)
        {
            if (t.IsArray) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            return null;
        }

        // What the serializer leaves on a fresh component: every serialized List or array empty, never null.
        internal static void InitLists(Component c)
        {
            if (c.GetType().Assembly == typeof(Object).Assembly) return;
            foreach (var f in SerializedFields(c.GetType()))
                if (f.GetValue(c) == null && NewEmpty(f.FieldType) is object e) f.SetValue(c, e);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfRaw = true;
        internal bool template;
        public Transform transform { get; private set; }
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true, false) { }
        public GameObject(string name, params Type[] components) : this(name, true, components.Contains(typeof(RectTransform)))
        {
            foreach (var t in components) if (t != typeof(RectTransform) && t != typeof(Transform)) AddComponent(t);
        }
        internal GameObject(string name, bool register, bool rect)
        {
            this.name = name;
            template = EngineLoop.MakingPrefabs;
            transform = rect ? new RectTransform() : new Transform();
            Attach(transform);
            if (register) EngineLoop.Register(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfRaw;
        public bool activeInHierarchy => activeSelfRaw && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !template && !destroyed && transform.root.gameObject.template == false;

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is Collider col && !template) Physics.colliders.Add(col);
            if (c is Rigidbody rb && !template) Physics.bodies.Add(rb);
        }

        public void SetActive(bool value)
        {
            if (activeSelfRaw == value) return;
            bool before = activeInHierarchy;
            activeSelfRaw = value;
            if (before != activeInHierarchy) EngineLoop.HierarchyChanged(this, !before);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            Cloner.InitLists(c);
            EngineLoop.Added(c);
            return c;
        }

        public T GetComponent<T>() { foreach (var c in components) if (c is T t && !c.destroyed) return t; return default; }
        public Component GetComponent(Type type) { foreach (var c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var all = new List<T>();
            if (includeInactive || activeInHierarchy) all.AddRange(GetComponents<T>());
            foreach (Transform child in transform) all.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            return all.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            // Inactive objects are searched as well, unlike Unity, whose GetComponentInParent by
            // default skips components on inactive GameObjects.
            for (var t = transform; t != null; t = t.parent) { var r = t.gameObject.GetComponent<T>(); if (r != null) return r; }
            return default;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledRaw = true;
        public bool enabled
        {
            get => enabledRaw;
            set
            {
                if (enabledRaw == value) return;
                enabledRaw = value;
                if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy && gameObject.InScene)
                    EngineLoop.Call(m, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"StartCoroutine on '{name}': its object is not active, so nothing runs.");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(c);
            c.Advance();
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.stopped = true; }
        public void StopCoroutine(IEnumerator routine) { foreach (var c in EngineLoop.coroutines) if (c.owner == this && c.routine == routine) c.stopped = true; }
        public void StopAllCoroutines() { foreach (var c in EngineLoop.coroutines) if (c.owner == this) c.stopped = true; }
    }

    public class YieldInstruction { }
    public class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitForSecondsRealtime : YieldInstruction { internal readonly float seconds; public WaitForSecondsRealtime(float time) { seconds = time; } }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal bool stopped, done;
        int resumeFrame;
        float resumeAt;
        bool realtime;
        Coroutine awaited;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }
        internal bool Finished => done || stopped;

        internal bool Ready()
        {
            if (Time.frameCount < resumeFrame) return false;
            if (awaited != null) return awaited.Finished;
            return (realtime ? Time.unscaledTime : Time.time) >= resumeAt;
        }

        internal void Advance()
        {
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); done = true; return; }
            if (!more) { done = true; return; }
            resumeFrame = Time.frameCount + 1; resumeAt = 0; realtime = false; awaited = null;
            switch (routine.Current)
            {
                case WaitForSeconds w: resumeAt = Time.time + w.seconds; break;
                case WaitForSecondsRealtime w: resumeAt = Time.unscaledTime + w.seconds; realtime = true; break;
                case Coroutine c: awaited = c; break;
                case IEnumerator e: awaited = owner.StartCoroutine(e); break;
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        internal static float frameDelta;
        internal static bool inFixed;
        public static float deltaTime => inFixed ? fixedDeltaTime : frameDelta * timeScale;
        public static float fixedDeltaTime = 0.02f;
        /// <summary>
        /// Stays the frame time during the FixedUpdate steps of Step, while in Unity Time.time read
        /// inside FixedUpdate gives the fixed-step clock.
        /// </summary>
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    // The frame loop the host and the tests drive: lifecycle calls, coroutines, physics steps and end-of-frame destruction.
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float fixedAccumulator;

        /// <summary>While set, new GameObjects are prefab templates: outside the scene, never given lifecycle calls.</summary>
        public static bool MakingPrefabs;
        /// <summary>While set (scene loading), Awake and OnEnable wait for <see cref="EndLoading"/>.</summary>
        public static bool Loading;
        public static bool QuitRequested;

        public static IReadOnlyList<GameObject> SceneObjects => objects;

        /// <summary>Empties the scene (its objects count as destroyed) and resets the clock, for a fresh host or test.</summary>
        public static void Reset()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); coroutines.Clear(); pendingDestroy.Clear();
            Time.timeScale = 1f; Time.time = 0; Time.unscaledTime = 0; Time.frameCount = 0; Time.frameDelta = 0;
            fixedAccumulator = 0; QuitRequested = false; MakingPrefabs = false; Loading = false;
            Physics.Reset(); Input.Reset();
        }

        /// <summary>Ends scene loading: Awake and OnEnable for every active scene object, in creation order.</summary>
        public static void EndLoading()
        {
            Loading = false;
            foreach (var go in objects.ToArray()) Activate(go);
        }

        internal static void Register(GameObject go) { if (!go.template) objects.Add(go); }

        internal static void Added(Component c)
        {
            var go = c.gameObject;
            if (c is MonoBehaviour m && !Loading && go.InScene && go.activeInHierarchy) Wake(m);
        }

        internal static void Activate(GameObject go)
        {
            if (Loading || !go.InScene || !go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray()) if (c is MonoBehaviour m && !m.destroyed && !m.awoken) Wake(m);
        }

        static void Wake(MonoBehaviour m)
        {
            m.awoken = true;
            Call(m, "Awake");
            if (m.enabledRaw && !m.destroyed && m.gameObject.activeInHierarchy) Call(m, "OnEnable");
        }

        internal static void HierarchyChanged(GameObject go, bool nowActive)
        {
            if (Loading || !go.InScene) return;
            var tree = Subtree(go).Where(g => nowActive ? g.activeInHierarchy : ActiveBelow(g, go)).ToList();
            foreach (var g in tree)
                foreach (var c in g.components.ToArray())
                {
                    // An animator that goes inactive starts again from its default state, its parameters and triggers cleared.
                    if (!nowActive && c is Animator a) a.ResetState();
                    if (!(c is MonoBehaviour m) || m.destroyed) continue;
                    if (nowActive) { if (!m.awoken) Wake(m); else if (m.enabledRaw) Call(m, "OnEnable"); }
                    else
                    {
                        foreach (var co in coroutines) if (co.owner == m) co.stopped = true;
                        if (m.awoken && m.enabledRaw) Call(m, "OnDisable");
                    }
                }
        }

        static bool ActiveBelow(GameObject g, GameObject top)
        {
            for (var t = g; t != top; t = t.transform.parent.gameObject) if (!t.activeSelf) return false;
            return true;
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToArray()) foreach (var g in Subtree(child.gameObject)) yield return g;
        }

        static MethodInfo Find(Type type, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name), out var mi)) return mi;
                for (var t = type; mi == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    mi = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                return methods[(type, name)] = mi;
            }
        }

        /// <summary>Calls a lifecycle or handler method by name, logging what it throws as Unity does.</summary>
        public static void Call(MonoBehaviour m, string name)
        {
            // Any called method that returns an IEnumerator is started as a coroutine, Awake
            // included, though Unity does not run Awake as a coroutine.
            var mi = Find(m.GetType(), name);
            if (mi == null) return;
            try
            {
                var r = mi.Invoke(m, null);
                if (r is IEnumerator e) m.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>One frame of <paramref name="dt"/> real seconds.</summary>
        public static void Step(float dt)
        {
            Time.frameCount++;
            Time.frameDelta = dt;
            Time.unscaledTime += dt;
            Time.time += dt * Time.timeScale;
            Input.BeginFrame();

            fixedAccumulator += dt * Time.timeScale;
            while (fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.inFixed = true;
                try { ForEachBehaviour(m => { if (m.started) Call(m, "FixedUpdate"); }); Physics.Simulate(Time.fixedDeltaTime); }
                finally { Time.inFixed = false; }
            }

            ForEachBehaviour(m => { if (!m.started) { m.started = true; Call(m, "Start"); } });
            ForEachBehaviour(m => { if (m.started) Call(m, "Update"); });
            foreach (var c in coroutines.ToArray())
            {
                if (c.Finished) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.stopped = true; continue; }
                if (c.Ready()) c.Advance();
            }
            coroutines.RemoveAll(c => c.Finished);
            ForEachBehaviour(m => { if (m.started) Call(m, "LateUpdate"); });
            EndOfFrame();
        }

        static void ForEachBehaviour(Action<MonoBehaviour> act)
        {
            foreach (var go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour m && m.awoken && m.enabledRaw && !m.destroyed && go.activeInHierarchy) act(m);
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj is GameObject g && g.template || obj is Component c && c.gameObject.template) return;
            pendingDestroy.Add((obj, Time.time + t));
        }

        static void EndOfFrame()
        {
            var due = pendingDestroy.Where(p => p.at <= Time.time).ToList();
            pendingDestroy.RemoveAll(p => p.at <= Time.time);
            foreach (var (obj, _) in due) DestroyNow(obj);
        }

        /// <summary>
        /// Destroying a Transform only marks it destroyed, so it then compares equal to null while
        /// its object lives on. Unity instead refuses and logs an error telling the caller to
        /// destroy the GameObject.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in Subtree(go).ToList())
                {
                    bool active = g.activeInHierarchy;
                    foreach (var c in g.components.ToArray()) Remove(c, active);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.SetParentRaw(null);
            }
            else if (obj is Component c && !(c is Transform))
            {
                Remove(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void Remove(Component c, bool active)
        {
            if (c is MonoBehaviour m && m.awoken && c.gameObject.InScene)
            {
                foreach (var co in coroutines) if (co.owner == m) co.stopped = true;
                if (active && m.enabledRaw) Call(m, "OnDisable");
                Call(m, "OnDestroy");
            }
            if (c is Collider col) Physics.colliders.Remove(col);
            if (c is Rigidbody rb) Physics.bodies.Remove(rb);
            c.destroyed = true;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentRaw;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentRaw; set => SetParent(value, true); }
        public Transform root => parentRaw == null ? this : parentRaw.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        internal void SetParentRaw(Transform p)
        {
            parentRaw?.children.Remove(this);
            parentRaw = p;
            p?.children.Add(this);
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            bool before = gameObject.activeInHierarchy;
            SetParentRaw(p);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (before != gameObject.activeInHierarchy) EngineLoop.HierarchyChanged(gameObject, !before);
        }
        static float Div(float a, float b) => b == 0 ? a : a / b;

        public Vector3 lossyScale => parentRaw == null ? localScale : Vector3.Scale(parentRaw.lossyScale, localScale);
        public Quaternion rotation
        {
            get => parentRaw == null ? localRotation : parentRaw.rotation * localRotation;
            set => localRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * value;
        }
        public Vector3 position
        {
            get => parentRaw == null ? localPosition : parentRaw.TransformPoint(localPosition);
            set => localPosition = parentRaw == null ? value : parentRaw.InverseTransformPoint(value);
        }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
        }
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Translate(Vector3 v, Space relativeTo = Space.Self) => position += relativeTo == Space.World ? v : rotation * v;
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// A settable field with a fixed 1920 by 1080 default, whereas in Unity rect is a read-only
        /// value computed from anchors, pivot and size, none of which exist here.
        /// </summary>
        public Rect rect = new Rect(0, 0, 1920, 1080);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    /// <summary>
    /// The required type is dropped: unlike Unity, AddComponent adds no required component here,
    /// and nothing stops that component from being removed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
