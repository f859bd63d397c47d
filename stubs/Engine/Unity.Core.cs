// Stand-in for UnityEngine's object model: Object, GameObject, Component, Transform, Behaviour, MonoBehaviour (engine not available outside Unity).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objName = "";
        internal bool destroyed;

        public virtual string name { get => objName; set => objName = value; }

        internal static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        // As in Unity: a destroyed object compares equal to null and tests false.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!Alive(a) && !Alive(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => o is Object x ? this == x : o == null && !Alive(this);
        public override int GetHashCode() => id;
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static void Destroy(Object obj, float t = 0f) => EngineHost.QueueDestroy(obj, t);
        /// <summary>
        /// The allowDestroyingAssets flag is ignored, so any object, asset or not, goes straight to
        /// EngineHost.DestroyNow. Unity refuses to destroy an asset unless that flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) => EngineHost.DestroyNow(obj);

        public static T Instantiate<T>(T original) where T : Object => (T)AssetMaker.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)AssetMaker.Clone(original, parent);

        public static T[] FindObjectsOfType<T>() where T : Object =>
            EngineHost.AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        internal bool isPrefab;     // a Resources prefab or a copy of one (a window, a list item)
        bool active = true;
        public Transform transform { get; }
        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.roots.Add(this);
            foreach (Type t in components) AddComponent(t);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && !isAsset &&
            (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) EngineHost.ActiveChanged(this, !was);
        }

        internal void Attach(Component c) { c.go = this; components.Add(c); }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return transform;
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour mb) EngineHost.Added(mb);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            EngineHost.Subtree(this, includeInactive).SelectMany(g => g.components.OfType<T>()).ToArray();
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        // Sends to every MonoBehaviour of this object that has a method of that name (as Unity does).
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // The options argument is never read in this stub. In Unity, RequireReceiver reports
            // an error when no component on the object has the method.
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
                EngineHost.Call(mb, methodName, value);
        }

        // Finds an active object by name, or by path when the name holds '/'.
        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                GameObject go = EngineHost.FindByPath(name.TrimStart('/'));
                return go != null && go.activeInHierarchy ? go : null;
            }
            return EngineHost.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go?.name; set { if (go != null) go.name = value; } }

        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject != null && gameObject.activeInHierarchy)
                    EngineHost.Call(mb, value ? "OnEnable" : "OnDisable");
            }
        }
        internal void SetEnabledQuietly(bool value) => on = value;
        internal bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;
    }

    // Life cycle (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) is driven by EngineHost.Frame.
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);
        public void StopAllCoroutines() => EngineHost.StopCoroutines(this);

        public void Invoke(string methodName, float time) => EngineHost.Schedule(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineHost.Schedule(this, methodName, time, repeatRate);
        public void CancelInvoke(string methodName) => EngineHost.timers.Where(t => t.owner == this && t.method == methodName).ToList().ForEach(t => t.cancelled = true);
    }

    // Position and scale compose through the parents; rotation is kept but not applied to positions.
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        internal Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition);
            set => localPosition = parentT == null ? value : Divide(value - parentT.position, parentT.lossyScale);
        }
        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = Quaternion.Euler(value.eulerAngles - (parentT == null ? Vector3.zero : parentT.rotation.eulerAngles));
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;

        static Vector3 Divide(Vector3 a, Vector3 s) => new Vector3(s.x == 0 ? 0 : a.x / s.x, s.y == 0 ? 0 : a.y / s.y, s.z == 0 ? 0 : a.z / s.z);

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            if (p == parentT) return;
            for (Transform t = p; t != null; t = t.parentT) if (t == this) throw new InvalidOperationException("parent would be own child");
            bool was = gameObject.activeInHierarchy;
            Vector3 pos = position, scale = lossyScale;
            if (parentT != null) parentT.children.Remove(this); else EngineHost.roots.Remove(gameObject);
            parentT = p;
            if (p != null) p.children.Add(this); else if (!gameObject.isAsset) EngineHost.roots.Add(gameObject);
            if (worldPositionStays) { position = pos; localScale = p == null ? scale : Divide(scale, p.lossyScale); }
            if (was != gameObject.activeInHierarchy) EngineHost.ActiveChanged(gameObject, !was);
        }

        // Path of child names separated by '/', inactive children included (as Unity's Transform.Find).
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string name) => Find(name);

        public void Rotate(Vector3 euler) => localEulerAngles += euler;
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        /// <summary>
        /// Only yaw is set, from the x and z offset, and pitch and roll are zeroed, so a target
        /// above or below is not tilted toward as Unity's LookAt does. For example, a target
        /// straight ahead at (0,0,1) gives 0 degrees and one at (1,0,0) gives 90.
        /// </summary>
        public void LookAt(Vector3 target)
        {
            Vector3 d = target - position;
            eulerAngles = new Vector3(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
        public void LookAt(Transform target) => LookAt(target.position);
    }

    public sealed class HideInInspector : Attribute { }
    public sealed class SerializeField : Attribute { }
}
