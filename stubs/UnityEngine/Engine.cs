// Stand-in for the Unity player loop: the host's API (frames, scenes, prefabs, input) and the object lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        static readonly Assembly engineAssembly = typeof(Engine).Assembly;
        const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<ScriptableObject> scriptables = new List<ScriptableObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();
        static readonly List<LoadRequest> loads = new List<LoadRequest>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        static List<Component> pending;   // components built in deferred mode, awaiting Awake
        static bool buildingTemplate;

        /// <summary>Application.OpenURL calls, in order.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        /// <summary>Exceptions thrown by scripts' messages (the last 100).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static bool QuitRequested { get; internal set; }
        /// <summary>Raised after a scene is built and awake (name).</summary>
        public static event Action<string> SceneLoaded;

        class LoadRequest { public string name; public bool additive; public AsyncOperation op; public bool ready; }
        class Routine
        {
            public MonoBehaviour owner; public Coroutine handle; public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public int resumeFrame; public float resumeTime; public object waitOn;
        }
        class InvokeEntry { public MonoBehaviour owner; public string name; public float due; }

        // ---- host API ----
        public static void AddScene(string name, Action build) { scenes[name] = build; }
        public static void AddPrefab(string path, Func<GameObject> build) { prefabs[path] = build; templates.Remove(path); }

        /// <summary>Runs host code that creates objects as a scene load does: blank engine fields filled, then Awake/OnEnable.</summary>
        public static void Build(Action build)
        {
            if (pending != null) { build(); return; }
            pending = new List<Component>();
            List<Component> built;
            try
            {
                try { build(); } catch (Exception e) { Report(e); }
                FillBlanks(pending);
            }
            finally { built = pending; pending = null; }
            foreach (var c in built) c.pending = false;
            foreach (var c in built)
            {
                if (c.destroyed || !c.go.activeInHierarchy) continue;
                if (!c.awoken) Awake(c);
                if (!c.destroyed && c.go.activeInHierarchy) Enable(c);
            }
        }

        public static void Frame()
        {
            Time.BeginFrame();
            Input.BeginFrame();
            ProcessLoads();
            RunStarts();
            // FixedUpdate runs at most once per frame here, whenever time is not paused; Unity
            // runs it as many times as fixedDeltaTime fits into the elapsed time, which can be
            // zero or several.
            if (Time.timeScale > 0f)
            {
                Dispatch("FixedUpdate");
                RunStarts();
            }
            Dispatch("Update");
            RunRoutines();
            RunInvokes();
            Dispatch("LateUpdate");
            GUI.BeginFrame();
            // OnGUI is dispatched once per frame here; Unity calls it several times per frame,
            // once for each GUI event such as layout, repaint and input.
            Dispatch("OnGUI");
            GUI.EndFrame();
            ProcessDestroyQueue();
        }

        public static void Run(int frames) { for (int i = 0; i < frames; i++) Frame(); }

        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                Frame();
            }
            return done();
        }

        public static void PressKey(KeyCode key) { Input.Press(key); }
        public static void ReleaseKey(KeyCode key) { Input.Release(key); }
        public static void PressGuiButton(string text) { GUI.Press(text); }

        public static void ApplicationPause(bool paused)
        {
            foreach (var g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (var c in g.Live()) if (c is MonoBehaviour && c.awoken) Call(c, "OnApplicationPause", paused, true);
        }

        /// <summary>Delivers a physics message (OnTriggerEnter2D, OnCollisionEnter2D ...) to every script on the target, as the physics engine would.</summary>
        public static void SendTrigger(GameObject target, string message, object arg)
        {
            // No physics runs in this stub, so trigger and collision messages arrive only through
            // this call, unlike Unity, where the physics step sends them.
            if (Object.IsNull(target) || target.template || !target.activeInHierarchy) return;
            foreach (var c in target.Live()) if (c is MonoBehaviour && c.awoken) Call(c, message, arg, true);
        }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (!g.destroyed && g.tr.parentTr == null) DestroyNow(g);
            foreach (var so in scriptables.ToArray()) DestroyNow(so);
            foreach (var t in templates.Values) MarkDestroyed(t);
            objects.Clear(); scriptables.Clear(); templates.Clear();
            loads.Clear(); routines.Clear(); invokes.Clear(); destroyQueue.Clear();
            pending = null; buildingTemplate = false;
            OpenedURLs.Clear(); Exceptions.Clear(); QuitRequested = false;
            SceneManager.activeScene = "";
            Time.Reset(); Input.Reset(); GUI.Reset(); Random.Reset(); Resources.Reset(); PlayerPrefs.Reload();
            Application.targetFrameRate = -1;
        }

        // ---- registry ----
        internal static void Register(GameObject g)
        {
            if (buildingTemplate) g.template = true; else objects.Add(g);
        }
        internal static void Attach(GameObject g, Component c)
        {
            c.go = g; g.components.Add(c);
            if (pending != null && !g.template) { c.pending = true; pending.Add(c); }
        }
        internal static IEnumerable<GameObject> SceneObjects()
        {
            foreach (var g in objects.ToArray()) if (!g.destroyed) yield return g;
        }

        internal static IEnumerable<Object> FindObjects(Type type)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(Object))
                foreach (var so in scriptables.ToArray()) if (!so.destroyed && type.IsInstanceOfType(so)) yield return so;
            foreach (var g in objects.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                if (type.IsInstanceOfType(g)) yield return g;
                foreach (var c in g.Live()) if (type.IsInstanceOfType(c)) yield return c;
            }
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name == null) return null;
            bool rooted = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (var g in objects.ToArray())
            {
                if (!g.activeInHierarchy || g.GetName() != parts[0]) continue;
                if (rooted && g.tr.parentTr != null) continue;
                if (parts.Length == 1) return g;
                var t = g.tr.Find(parts[1]);
                if (t != null && t.go.activeInHierarchy) return t.go;
            }
            return null;
        }


        // ---- components and lifecycle ----
        internal static Component AddComponent(GameObject g, Type type)
        {
            if (Object.IsNull(g)) throw new MissingReferenceException("The GameObject has been destroyed.");
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + type + "' is not a component type that can be added.");
                return null;
            }
            if (type == typeof(Transform)) return g.tr;
            if (type == typeof(RectTransform)) return MakeRect(g);
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var rt in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                    if (rt != null && g.GetComponent(rt) == null) AddComponent(g, rt);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(g, c);
            if (!g.template && !c.pending && g.activeInHierarchy)
            {
                Awake(c);
                if (!c.destroyed && g.activeInHierarchy) Enable(c);
            }
            return c;
        }

        static RectTransform MakeRect(GameObject g)
        {
            if (g.tr is RectTransform rt) return rt;
            var old = g.tr;
            rt = new RectTransform();
            rt.go = g; rt.CopyLocal(old);
            rt.parentTr = old.parentTr;
            if (old.parentTr != null) old.parentTr.children[old.parentTr.children.IndexOf(old)] = rt;
            foreach (var ch in old.children) { ch.parentTr = rt; rt.children.Add(ch); }
            g.components[g.components.IndexOf(old)] = rt;
            g.tr = rt;
            old.destroyed = true;
            return rt;
        }

        static void Awake(Component c)
        {
            c.awoken = true;
            Call(c, "Awake", null, false);
        }

        static void Enable(Component c)
        {
            if (c is Behaviour b && b.enabled && c.awoken && !c.enableCalled && !c.destroyed)
            {
                c.enableCalled = true;
                Call(c, "OnEnable", null, false);
            }
        }

        static void Disable(Component c)
        {
            if (!c.enableCalled) return;
            c.enableCalled = false;
            Call(c, "OnDisable", null, false);
        }

        static void Activate(GameObject g)
        {
            foreach (var c in g.Live())
            {
                if (c.pending || !g.activeInHierarchy) continue;
                if (!c.awoken) Awake(c);
                if (!c.destroyed && g.activeInHierarchy) Enable(c);
            }
            foreach (var ch in g.tr.LiveChildren()) if (ch.go.activeInHierarchy) Activate(ch.go);
        }

        static void Deactivate(GameObject g)
        {
            foreach (var c in g.Live())
            {
                Disable(c);
                if (c is MonoBehaviour mb) StopCoroutines(mb, null, null, null);
            }
            foreach (var ch in g.tr.LiveChildren()) if (ch.go.active) Deactivate(ch.go);
        }

        internal static void SetActive(GameObject g, bool value)
        {
            if (g.destroyed || g.active == value) return;
            bool was = g.activeInHierarchy;
            g.active = value;
            if (g.template) return;
            bool now = g.activeInHierarchy;
            if (!was && now) Activate(g);
            else if (was && !now) Deactivate(g);
        }

        internal static void HierarchyChanged(GameObject g, bool wasActive)
        {
            if (g.template) return;
            bool now = g.activeInHierarchy;
            if (!wasActive && now) Activate(g);
            else if (wasActive && !now) Deactivate(g);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.go == null || b.go.template || b.pending || !b.awoken) return;
            if (b.enabled && b.go.activeInHierarchy) Enable(b);
            else if (!b.enabled) Disable(b);
        }

        // Repeats until no component is left unstarted, so objects made in a Start start before this frame's Update.
        static void RunStarts()
        {
            for (bool again = true; again; )
            {
                again = false;
                foreach (var g in objects.ToArray())
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (var c in g.Live())
                        if (c is Behaviour b && b.awoken && !b.started && b.enabled && g.activeInHierarchy)
                        {
                            b.started = true;
                            again = true;
                            Call(b, "Start", null, false);
                        }
                }
            }
        }

        static void Dispatch(string message)
        {
            foreach (var g in objects.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (var c in g.Live())
                    if (c is Behaviour b && b.started && b.enabled && !b.destroyed && g.activeInHierarchy && FindMessage(c.GetType(), message) != null)
                        Call(c, message, null, false);
            }
        }

        internal static ScriptableObject CreateScriptable(Type type)
        {
            if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("ScriptableObject.CreateInstance: '" + type + "' is not a ScriptableObject type.");
                return null;
            }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            scriptables.Add(so);
            Call(so, "Awake", null, false);
            Call(so, "OnEnable", null, false);
            return so;
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo[]> messageCache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] FindMessage(Type type, string name)
        {
            if (messageCache.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                foreach (var m in t.GetMethods(AllInstance | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
                if (list.Count > 0) break;
            }
            found = list.Count > 0 ? list.ToArray() : null;
            messageCache[(type, name)] = found;
            return found;
        }

        /// <summary>Calls a message on one object: returns false if it has no such method.</summary>
        internal static bool Call(Object target, string name, object arg, bool hasArg)
        {
            var methods = FindMessage(target.GetType(), name);
            if (methods == null) return false;
            MethodInfo pick = null;
            foreach (var m in methods)
            {
                var ps = m.GetParameters();
                if (hasArg && ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg))) { pick = m; break; }
                if (ps.Length == 0 && (pick == null || !hasArg)) pick = m;
                if (!hasArg && ps.Length == 0) break;
            }
            if (pick == null)
            {
                var ps = methods[0].GetParameters();
                if (ps.Length == 1 && !hasArg && !ps[0].ParameterType.IsValueType) pick = methods[0];
                else
                {
                    Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": the argument does not match its parameters.");
                    return true;
                }
            }
            object[] args = pick.GetParameters().Length == 1 ? new[] { hasArg ? arg : null } : null;
            object result;
            try { result = pick.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); return true; }
            if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
            return true;
        }

        internal static bool SendMessage(GameObject g, string name, object arg, bool hasArg)
        {
            if (g.destroyed || g.template || !g.activeInHierarchy) return false;
            bool any = false;
            foreach (var c in g.Live()) if (c is MonoBehaviour) any |= Call(c, name, arg, hasArg);
            return any;
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            if (Exceptions.Count > 100) Exceptions.RemoveAt(0);
            Debug.LogException(e);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.destroyed || owner.go == null || owner.go.template || !owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + (owner.go == null ? "" : owner.go.GetName()) + "' is inactive!");
                return null;
            }
            var r = new Routine { owner = owner, handle = new Coroutine { routine = routine } };
            r.stack.Push(routine);
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName)
        {
            MethodInfo m = null;
            for (var t = owner.GetType(); t != null && m == null; t = t.BaseType)
                foreach (var mi in t.GetMethods(AllInstance | BindingFlags.DeclaredOnly))
                    if (mi.Name == methodName && typeof(IEnumerator).IsAssignableFrom(mi.ReturnType) && mi.GetParameters().Length == 0) { m = mi; break; }
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            IEnumerator e;
            try { e = (IEnumerator)m.Invoke(owner, null); }
            catch (TargetInvocationException ex) { Report(ex.InnerException ?? ex); return null; }
            var c = StartCoroutine(owner, e);
            if (c != null) c.methodName = methodName;
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, IEnumerator routine, Coroutine handle, string methodName)
        {
            foreach (var r in routines.ToArray())
            {
                if (!ReferenceEquals(r.owner, owner)) continue;
                if (routine != null && r.handle.routine != routine) continue;
                if (handle != null && r.handle != handle) continue;
                if (methodName != null && r.handle.methodName != methodName) continue;
                Finish(r);
            }
        }

        static void Finish(Routine r) { r.handle.done = true; r.stack.Clear(); routines.Remove(r); }

        static void Step(Routine r)
        {
            while (r.stack.Count > 0)
            {
                var e = r.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Report(ex); Finish(r); return; }
                if (r.handle.done) return;
                if (!more) { r.stack.Pop(); continue; }
                object y = e.Current;
                r.waitOn = null;
                r.resumeFrame = Time.frameCount + 1; r.resumeTime = 0f;
                switch (y)
                {
                    case WaitForSeconds w: r.resumeTime = Time.time + w.seconds; r.resumeFrame = 0; break;
                    case Coroutine c: if (!c.done) r.waitOn = c; else continue; break;
                    case AsyncOperation op: if (!op.isDone) r.waitOn = op; else continue; break;
                    case IEnumerator nested: r.stack.Push(nested); continue;
                }
                return;
            }
            Finish(r);
        }

        static bool Ready(Routine r)
        {
            if (r.waitOn is Coroutine c) return c.done;
            if (r.waitOn is AsyncOperation op) return op.isDone;
            if (r.resumeFrame == 0) return Time.time >= r.resumeTime;
            return Time.frameCount >= r.resumeFrame;
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToArray())
            {
                if (!routines.Contains(r)) continue;
                if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { Finish(r); continue; }
                if (Ready(r)) Step(r);
            }
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string name, float time)
        {
            if (FindMessage(owner.GetType(), name) == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
                return;
            }
            invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.time + Math.Max(0f, time) });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string name)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (name == null || i.name == name));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string name)
        {
            return invokes.Exists(i => ReferenceEquals(i.owner, owner) && (name == null || i.name == name));
        }

        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (!invokes.Contains(i)) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                if (Time.time < i.due) continue;
                invokes.Remove(i);
                Call(i.owner, i.name, null, false);
            }
        }

        // ---- destruction ----
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (Object.IsNull(obj)) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, t)));
        }

        static void ProcessDestroyQueue()
        {
            foreach (var kv in destroyQueue.ToArray())
                if (Time.time >= kv.Value || kv.Value - Time.time < 1e-5f)
                {
                    destroyQueue.Remove(kv);
                    DestroyNow(kv.Key);
                }
        }

        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj)) return;
            switch (obj)
            {
                case GameObject g:
                    if (g.tr.parentTr != null) g.tr.parentTr.children.Remove(g.tr);
                    if (g.activeInHierarchy) Deactivate(g);
                    DestroyTree(g);
                    break;
                case Transform _:
                    Debug.LogError("Destroying the transform component is not allowed.");
                    break;
                case Component c:
                    if (c.go != null && c.go.activeInHierarchy) Disable(c);
                    if (c.awoken) Call(c, "OnDestroy", null, false);
                    if (c.go != null) c.go.components.Remove(c);
                    Forget(c);
                    break;
                case ScriptableObject so:
                    Call(so, "OnDisable", null, false);
                    Call(so, "OnDestroy", null, false);
                    scriptables.Remove(so);
                    so.destroyed = true;
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void DestroyTree(GameObject g)
        {
            foreach (var c in g.Live()) if (c.awoken && !(c is Transform)) Call(c, "OnDestroy", null, false);
            foreach (var ch in g.tr.children.ToArray()) if (!ch.destroyed) DestroyTree(ch.go);
            objects.Remove(g);
            foreach (var c in g.components) Forget(c);
            g.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, null, null, null);
                CancelInvoke(mb, null);
            }
        }

        static void MarkDestroyed(GameObject g)
        {
            foreach (var ch in g.tr.children) MarkDestroyed(ch.go);
            foreach (var c in g.components) c.destroyed = true;
            g.destroyed = true;
        }

        internal static void KeepOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component)?.go;
            if (Object.IsNull(g)) return;
            g.tr.root.go.keepOnLoad = true;
        }

        // ---- scenes ----
        internal static AsyncOperation RequestLoad(string name, bool additive, bool async)
        {
            if (name == null || !scenes.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return null;
            }
            var req = new LoadRequest { name = name, additive = additive, op = async ? new AsyncOperation() : null };
            loads.Add(req);
            return req.op;
        }

        static void ProcessLoads()
        {
            while (loads.Count > 0)
            {
                var req = loads[0];
                if (req.op != null)
                {
                    // Timing is fixed here: an async load reports 0.9 on the first Frame after the
                    // request and loads on the next one at the earliest, while Unity's timing
                    // follows the real loading work.
                    if (!req.ready) { req.ready = true; req.op.progressValue = 0.9f; return; }
                    if (!req.op.allowSceneActivation) return;
                }
                loads.RemoveAt(0);
                LoadNow(req.name, req.additive);
                if (req.op != null) { req.op.progressValue = 1f; req.op.doneValue = true; }
            }
        }

        static void LoadNow(string name, bool additive)
        {
            if (!additive)
            {
                foreach (var g in objects.ToArray())
                    if (!g.destroyed && g.tr.parentTr == null && !g.keepOnLoad) DestroyNow(g);
                SceneManager.activeScene = name;
                Time.LevelLoaded();
            }
            Build(scenes[name]);
            SceneLoaded?.Invoke(name);
        }

        // ---- prefabs ----
        internal static GameObject Template(string path)
        {
            if (templates.TryGetValue(path, out var t) && !t.destroyed) return t;
            if (!prefabs.TryGetValue(path, out var build)) return null;
            bool wasTemplate = buildingTemplate; var wasPending = pending;
            buildingTemplate = true; pending = null;
            var made = new List<Component>();
            try
            {
                t = build();
                if (t != null) foreach (var g in t.Hierarchy(true)) made.AddRange(g.components);
                FillBlanks(made);
            }
            catch (Exception e) { Report(e); t = null; }
            finally { buildingTemplate = wasTemplate; pending = wasPending; }
            if (t != null)
            {
                t.tr.SetParent(null, false);
                templates[path] = t;
            }
            return t;
        }

        // Gives the null engine-typed public / [SerializeField] fields of the game's components blank objects.
        static void FillBlanks(List<Component> list)
        {
            foreach (var c in list.ToArray())
            {
                if (c.destroyed || c.GetType().Assembly == engineAssembly) continue;
                for (var t = c.GetType(); t != null && t.Assembly != engineAssembly; t = t.BaseType)
                    foreach (var f in t.GetFields(AllInstance | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsLiteral || !IsSerialized(f)) continue;
                        var ft = f.FieldType;
                        if (ft.Assembly != engineAssembly || !typeof(Object).IsAssignableFrom(ft)) continue;
                        if (!ReferenceEquals(f.GetValue(c), null)) continue;
                        // Unity leaves an unassigned reference null; here a GameObject or
                        // component field gets a new child object named after the field, under the
                        // component's own object, and other engine asset types get what
                        // Resources.Blank returns; TextAsset, ScriptableObject and abstract
                        // component types stay null.
                        var blank = MakeBlank(c.go, ft, f.Name);
                        if (blank != null) f.SetValue(c, blank);
                    }
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            return (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false)) || f.IsDefined(typeof(SerializeField), false);
        }

        static Object MakeBlank(GameObject owner, Type type, string name)
        {
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                var child = new GameObject(name);
                child.tr.SetParent(owner.tr, false);
                if (type == typeof(GameObject)) return child;
                if (type == typeof(Transform)) return child.tr;
                return AddComponent(child, type);
            }
            if (type == typeof(TextAsset) || typeof(ScriptableObject).IsAssignableFrom(type)) return null;
            var asset = Resources.Blank(type, name);
            return asset;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.go;
            if (src != null)
            {
                var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
                var pairs = new List<KeyValuePair<Component, Component>>();
                var copy = CloneTree(src, map, pairs);
                copy.SetName(src.GetName() + "(Clone)");
                foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
                if (position.HasValue) copy.tr.position = position.Value;
                if (rotation.HasValue) copy.tr.rotation = rotation.Value;
                if (pending != null && !copy.template)
                    foreach (var p in pairs) { p.Value.pending = true; pending.Add(p.Value); }
                else if (!copy.template && copy.activeInHierarchy) Activate(copy);
                return map[original];
            }
            if (original is ScriptableObject so)
            {
                var made = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                CopyFields(so, made, new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance));
                made.SetName(so.GetName() + "(Clone)");
                scriptables.Add(made);
                Call(made, "Awake", null, false);
                Call(made, "OnEnable", null, false);
                return made;
            }
            var o = original.ShallowCopy();
            o.SetName(original.GetName() + "(Clone)");
            return o;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var g = new GameObject(src.GetName());
            g.active = src.active; g.tag = src.tag; g.layer = src.layer;
            if (src.tr is RectTransform srt) MakeRect(g).CopyRect(srt);
            g.tr.CopyLocal(src.tr);
            map[src] = g; map[src.tr] = g.tr;
            foreach (var c in src.Live())
            {
                if (c is Transform) continue;
                var made = (Component)Activator.CreateInstance(c.GetType(), true);
                made.go = g; g.components.Add(made);
                if (c is Behaviour b) ((Behaviour)made).SetEnabledQuiet(b.enabled);
                map[c] = made;
                pairs.Add(new KeyValuePair<Component, Component>(c, made));
            }
            foreach (var ch in src.tr.LiveChildren())
            {
                var cc = CloneTree(ch.go, map, pairs);
                cc.tr.parentTr = g.tr; g.tr.children.Add(cc.tr);
            }
            return g;
        }

        // Copies what Unity would serialize (all fields of engine types); references into the copied hierarchy are remapped.
        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == engineAssembly;
                foreach (var f in t.GetFields(AllInstance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    if (!engine && !IsSerialized(f)) continue;
                    if (CopyValue(f.GetValue(src), map, 0, out var v)) f.SetValue(dst, v);
                }
            }
        }

        static bool CopyValue(object v, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = v;
            if (v == null || v is string || v.GetType().IsValueType) return true;
            if (v is Object o) { if (map.TryGetValue(o, out var m)) result = m; return true; }
            if (v is Delegate || depth > 7) return false;
            var type = v.GetType();
            if (v is Array a)
            {
                var copy = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) if (CopyValue(a.GetValue(i), map, depth + 1, out var e)) copy.SetValue(e, i);
                result = copy; return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)v) list.Add(CopyValue(item, map, depth + 1, out var e) ? e : null);
                result = list; return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(object).Assembly)
            {
                // The clone takes every field of a [Serializable] class, private and
                // [NonSerialized] ones included, while Unity's Instantiate carries over only
                // serialized fields.
                var clone = typeof(object).GetMethod("MemberwiseClone", AllInstance).Invoke(v, null);
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(AllInstance | BindingFlags.DeclaredOnly))
                        if (!f.IsLiteral && !f.FieldType.IsValueType && f.FieldType != typeof(string) && CopyValue(f.GetValue(v), map, depth + 1, out var e))
                            f.SetValue(clone, e);
                result = clone; return true;
            }
            return false;
        }
    }
}
