// Stand-in for the Unity player loop: EngineHost holds the scene and runs frames for the example program and the tests (engine not available outside Unity).
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class EngineHost
    {
        static string settingsPath;
        public static string ResourcesPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Resources");
        // Defaults to a folder "Settings" beside the resources folder.
        public static string SettingsPath
        {
            get => settingsPath ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ResourcesPath).TrimEnd('/', '\\')), "Settings");
            set => settingsPath = value;
        }
        public static bool QuitRequested { get; set; }
        public static NetworkReachability Reachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        // Exceptions thrown by game code called from the engine (logged, and kept here for tests).
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Timer> timers = new List<Timer>();
        internal static readonly Dictionary<(string, Type), Object> assets = new Dictionary<(string, Type), Object>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        internal static int generation;   // bumped by Reset: work posted for an earlier scene is dropped

        internal sealed class Timer
        {
            public float due, repeat = -1f;
            public int left;            // runs left; 0 = no limit
            public Action act;
            public MonoBehaviour owner;
            public string method;
            public bool cancelled;
        }

        // Runs an action on the frame pump (safe to call from any thread).
        public static void Post(Action action) => posted.Enqueue(action);

        public static void Frames(int n, float dt = 1f / 30) { for (int i = 0; i < n; i++) Frame(dt); }

        public static void Frame(float dt = 1f / 30)
        {
            Time.frameCount++;
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            while (posted.TryDequeue(out Action a)) Guard(a);
            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour mb in list)
                if (Object.Alive(mb) && mb.isActiveAndEnabled && !mb.started) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in list)
                if (Object.Alive(mb) && mb.isActiveAndEnabled && mb.started) Call(mb, "Update");
            RunTimers();
            StepCoroutines();
            foreach (MonoBehaviour mb in list)
                if (Object.Alive(mb) && mb.isActiveAndEnabled && mb.started) Call(mb, "LateUpdate");
            foreach (var d in destroyQueue.Where(d => d.at <= Time.time).ToList()) { destroyQueue.Remove(d); DestroyNow(d.obj); }
        }

        // Drops every object, timer, coroutine and cached asset; time starts again at 0.
        public static void Reset()
        {
            foreach (GameObject g in AllObjects().ToList()) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
            foreach (Object a in assets.Values) a.destroyed = true;
            roots.Clear(); behaviours.Clear(); coroutines.Clear(); timers.Clear(); assets.Clear(); destroyQueue.Clear();
            while (posted.TryDequeue(out _)) { }
            generation++;
            Exceptions.Clear();
            PlayerPrefs.Forget();
            Time.time = Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1f;
            QuitRequested = false;
            UIButton.current = null; UIToggle.current = null; UIInput.current = null; UIProgressBar.current = null; UITweener.current = null;
        }

        // ---- scene queries ----
        internal static IEnumerable<GameObject> Subtree(GameObject go, bool includeInactive)
        {
            yield return go;
            foreach (Transform c in go.transform.children.ToList())
                if (includeInactive || c.gameObject.activeSelf)
                    foreach (GameObject g in Subtree(c.gameObject, includeInactive)) yield return g;
        }
        internal static IEnumerable<GameObject> AllObjects() => roots.ToList().SelectMany(r => Subtree(r, true));

        // A GameObject path through the tree, e.g. "UIRoot/LoginWindow/LoginBtn". A part also matches a name with "(Clone)";
        // active objects win over inactive ones; a path not found from the roots is tried from any object.
        public static GameObject FindByPath(string path)
        {
            string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return null;
            return Match(roots, parts, 0) ?? Match(AllObjects().ToList(), parts, 0);
        }
        static GameObject Match(IEnumerable<GameObject> candidates, string[] parts, int i)
        {
            foreach (GameObject g in candidates.Where(g => g.name == parts[i] || g.name == parts[i] + "(Clone)").OrderBy(g => g.activeInHierarchy ? 0 : 1))
            {
                if (i == parts.Length - 1) return g;
                GameObject m = Match(g.transform.children.Select(c => c.gameObject), parts, i + 1);
                if (m != null) return m;
            }
            return null;
        }
        static string PathOf(GameObject g) => g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;

        // A touch on the object: NGUI sends it "OnClick" (UIButton fires onClick with UIButton.current set,
        // UIEventListener its onClick, UIToggle flips). Nothing happens on an inactive object or one whose collider is off.
        public static bool Click(string path)
        {
            GameObject go = FindByPath(path);
            if (go == null || !go.activeInHierarchy) return false;
            if (go.GetComponents<Collider2D>().Any(c => !c.enabled) || go.GetComponents<Collider>().Any(c => !c.enabled)) return false;
            go.SendMessage("OnClick");
            return true;
        }

        // Typing into a UIInput: sets its value (fires onChange), then submits it (fires onSubmit) as the return key would.
        public static bool Type(string path, string text)
        {
            UIInput input = FindByPath(path)?.GetComponent<UIInput>();
            if (input == null || !input.gameObject.activeInHierarchy) return false;
            input.value = text;
            input.Submit();
            return true;
        }

        // What the screen shows: "[path]" for each active window or list item (a copy of a prefab), and one line
        // "path: text" per active object with a visible label ("path: 60%" for a slider whose bar is shown), in tree order.
        public static string Show()
        {
            var sb = new StringBuilder();
            foreach (GameObject g in roots.ToList().Where(r => r.activeSelf).SelectMany(r => Subtree(r, false)))
            {
                if (g.isPrefab) sb.Append("[").Append(PathOf(g)).AppendLine("]");
                foreach (UILabel l in g.GetComponents<UILabel>())
                    if (l.enabled && !string.IsNullOrEmpty(l.text)) sb.Append(PathOf(g)).Append(": ").AppendLine(l.text.Replace("\n", "\\n"));
                foreach (UISlider s in g.GetComponents<UISlider>())   // a slider (an HP bar) shows how full it is
                    if (s.enabled && s.fg != null && s.fg.enabled) sb.Append(PathOf(g)).Append(": ").AppendLine((int)Math.Round(s.value * 100) + "%");
            }
            return sb.ToString();
        }

        // ---- life cycle ----
        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        static MethodInfo Method(Type type, string name, bool withArg)
        {
            if (methods.TryGetValue((type, name, withArg), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(object); t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (withArg ? 1 : 0) && !x.IsGenericMethodDefinition);
            return methods[(type, name, withArg)] = m;
        }

        // Calls a message method by name as Unity does (any visibility; with one argument if given and the method takes one).
        internal static object Call(object target, string name, object arg = null)
        {
            MethodInfo m = (arg != null ? Method(target.GetType(), name, true) : null) ?? Method(target.GetType(), name, false);
            if (m == null) return null;
            try
            {
                object r = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (name == "Start" && r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e);
                return r;
            }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); return null; }
        }
        internal static void Guard(Action a) { try { a(); } catch (Exception e) { Report(e); } }
        static void Report(Exception e) { Exceptions.Add(e); Debug.LogException(e); }

        internal static void Added(MonoBehaviour mb)
        {
            behaviours.Add(mb);
            if (!mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Call(mb, "Awake");
            if (mb.enabled && Object.Alive(mb)) Call(mb, "OnEnable");
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (GameObject g in Subtree(go, false).ToList())
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive)
                    {
                        if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
                        if (mb.enabled && g.activeInHierarchy && Object.Alive(mb)) Call(mb, "OnEnable");
                    }
                    else
                    {
                        if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
                        StopCoroutines(mb);
                    }
                }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) destroyQueue.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is Transform tr) obj = tr.gameObject;
            if (obj is GameObject go)
            {
                List<GameObject> all = Subtree(go, true).ToList();
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToList()) EndComponent(c, g.activeInHierarchy);
                foreach (GameObject g in all) g.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform); else roots.Remove(go);
            }
            else if (obj is Component c)
            {
                EndComponent(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }
        static void EndComponent(Component c, bool active)
        {
            if (c is MonoBehaviour mb)
            {
                if (active && mb.awoken && mb.enabled) Call(mb, "OnDisable");
                if (mb.awoken) Call(mb, "OnDestroy");
                StopCoroutines(mb);
                timers.Where(t => t.owner == mb).ToList().ForEach(t => t.cancelled = true);
                behaviours.Remove(mb);
            }
            c.destroyed = true;
        }

        // ---- timers (Invoke, InvokeRepeating, vp_Timer) ----
        internal static void Schedule(MonoBehaviour mb, string method, float delay, float repeat) =>
            timers.Add(new Timer { due = Time.time + delay, repeat = repeat, owner = mb, method = method, act = () => Call(mb, method) });

        static void RunTimers()
        {
            foreach (Timer t in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToList())
            {
                if (t.cancelled || (t.owner is not null && !Object.Alive(t.owner))) { timers.Remove(t); continue; }
                if (t.repeat < 0 || --t.left == 0) { timers.Remove(t); t.cancelled = true; }
                else t.due += Math.Max(t.repeat, 0.0001f);
                Guard(t.act);
            }
            timers.RemoveAll(t => t.cancelled);
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!mb.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!"); return null; }
            var c = new Coroutine { owner = mb };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour mb) => coroutines.Where(c => c.owner == mb).ToList().ForEach(c => c.done = true);

        // Runs the coroutine to its next yield: null or a number waits a frame, WaitForSeconds waits that long,
        // an IEnumerator runs nested, a Coroutine is waited for.
        static void Step(Coroutine c)
        {
            c.lastFrame = Time.frameCount;
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Report(e); c.done = true; return; }
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                switch (top.Current)
                {
                    case WaitForSeconds w: c.waitUntil = Time.time + w.seconds; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    case Coroutine other: c.waitFor = other; return;
                    default: c.waitUntil = Time.time; return;
                }
            }
        }

        static void StepCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.done && (!Object.Alive(c.owner) || !c.owner.gameObject.activeInHierarchy)) c.done = true;
                if (c.done) { coroutines.Remove(c); continue; }
                if (c.lastFrame == Time.frameCount || Time.time < c.waitUntil || (c.waitFor != null && !c.waitFor.done)) continue;
                c.waitFor = null;
                Step(c);
            }
        }
    }
}
