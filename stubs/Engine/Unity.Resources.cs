// Stand-in for UnityEngine's Resources, AssetBundle and Instantiate: text assets from files, tables (ScriptableObject) from JSON, prefabs as blank placeholders (engine not available outside Unity).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    // Resources.Load(path) under EngineHost.ResourcesPath:
    //  - TextAsset: the file <path> or <path>.txt/.json/.bytes/.xml/.csv.
    //  - ScriptableObject subclass: a new instance filled from <path>.json, a JSON object whose keys are the public
    //    field names (nested objects, lists/arrays of objects, enums by name or number, asset fields by resource path).
    //    A JSON array at the top fills the type's first public list/array field.
    //  - GameObject (prefab): a blank GameObject named after the path's last part, carrying the MonoBehaviour of that
    //    class name if one exists; its public Component/GameObject fields get new blank child objects named after the
    //    field. Where <path>.json exists it is a view file:
    //      {"children": {"Panel/OkBtn": "UIButton", "Panel/Title": "UILabel,UIWidget"},
    //       "arrays":   {"uiInputs": 2, "tabs": ["Panel/Tab1", "Panel/Tab2"]},
    //       "labels":   {"Panel/Title": "Login"}}
    //    children: objects (by path) to make, with the components they carry; a field finds its object by name
    //    anywhere in the prefab before a new child is made. arrays: length of an array/list field (children named
    //    field0, field1, ...) or the paths of its elements. labels: starting text of UILabels.
    //    values: {"Panel/OkBtn": {"moduleType": "Bag"}}: public field values of the object's components, as the
    //    prefab sets them in the inspector.
    //    inactive: ["Panel/List"]: objects the prefab holds switched off.
    //    active: false saves the prefab inactive, so its copies wake (Awake, OnEnable) only when first shown.
    //    onClick: {"Panel/OkBtn": "OnOk"}: the button's onClick runs that method of the window's component, as the
    //    prefab's inspector wiring does (a method taking a GameObject gets the button's; "OnToPage(2)" passes an int).
    //    onChange: {"Tabs/Tab1": "OnTab1"}: the toggle's onChange runs that method when the toggle turns on.
    //  - a Component type: that component of the prefab.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (EngineHost.assets.TryGetValue((path, type), out Object cached) && Object.Alive(cached)) return cached;
            Object asset = LoadNew(path, type);
            if (asset != null) EngineHost.assets[(path, type)] = asset;
            return asset;
        }

        static Object LoadNew(string path, Type type)
        {
            string last = path.Split('/').Last();
            string file = FileFor(path);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)
                || (type == typeof(Object) && AssetMaker.FindType(last, typeof(MonoBehaviour)) != null))
            {
                GameObject prefab = type == typeof(GameObject) ? AssetMaker.Prefab(path) : Load<GameObject>(path);
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type) && type != typeof(ScriptableObject))
            {
                string json = Path.Combine(EngineHost.ResourcesPath, path + ".json");
                if (!File.Exists(json)) return null;
                ScriptableObject so = ScriptableObject.CreateInstance(type);
                so.name = last;
                AssetMaker.FillFromJson(so, File.ReadAllText(json));
                return so;
            }
            if (file != null && (type == typeof(TextAsset) || type == typeof(Object)))
                return new TextAsset { name = last, bytes = File.ReadAllBytes(file) };
            // Art is not shipped: a texture is a blank placeholder named after the path.
            if (typeof(Texture).IsAssignableFrom(type))
            {
                var texture = (Object)Activator.CreateInstance(type);
                texture.name = last;
                return texture;
            }
            return null;
        }

        static string FileFor(string path)
        {
            foreach (string ext in new[] { "", ".txt", ".json", ".bytes", ".xml", ".csv" })
            {
                string f = Path.Combine(EngineHost.ResourcesPath, path + ext);
                if (File.Exists(f)) return f;
            }
            return null;
        }

    }

    // An asset bundle is a zip archive here. An entry "<asset name>.<ClassName>.json" is a ScriptableObject of that class
    // filled from the JSON (as a table under Resources); a nested class goes by its full name, as in
    // "npc.HKNpcDataManager+Table.json"; any other entry "<asset name>[.ext]" is a TextAsset.
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
        readonly List<Object> loaded = new List<Object>();

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) return null;
            try
            {
                using ZipArchive zip = ZipFile.OpenRead(path);
                var bundle = new AssetBundle { name = Path.GetFileNameWithoutExtension(path) };
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    using Stream s = e.Open();
                    var ms = new MemoryStream();
                    s.CopyTo(ms);
                    bundle.entries[e.FullName] = ms.ToArray();
                }
                return bundle;
            }
            catch (InvalidDataException) { Debug.LogError("not an asset bundle (zip): " + path); return null; }
        }

        public Object LoadAsset(string name) => LoadAsset(name, typeof(Object));
        public Object LoadAsset(string name, Type type)
        {
            foreach (var e in entries.Where(e => e.Key == name || e.Key.StartsWith(name + ".")))
            {
                string[] ext = e.Key.Substring(name.Length).Split('.', StringSplitOptions.RemoveEmptyEntries);
                Type so = ext.Length == 2 && ext[1] == "json" ? AssetMaker.FindType(ext[0], typeof(ScriptableObject))
                    : ext.Length == 1 && ext[0] == "json" && typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract ? type : null;
                if (so != null && type.IsAssignableFrom(so))
                {
                    ScriptableObject asset = ScriptableObject.CreateInstance(so);
                    asset.name = name;
                    AssetMaker.FillFromJson(asset, System.Text.Encoding.UTF8.GetString(e.Value));
                    loaded.Add(asset);
                    return asset;
                }
                if (so == null && type.IsAssignableFrom(typeof(TextAsset)))
                {
                    var text = new TextAsset { name = name, bytes = e.Value };
                    loaded.Add(text);
                    return text;
                }
            }
            return null;
        }

        // Drops the bundle's contents; assets already loaded stay unless unloadAllLoadedObjects.
        public void Unload(bool unloadAllLoadedObjects)
        {
            entries.Clear();
            if (unloadAllLoadedObjects) loaded.ForEach(a => a.destroyed = true);
            loaded.Clear();
        }
    }

    internal static class AssetMaker
    {
        static readonly Dictionary<(string, Type), Type> types = new Dictionary<(string, Type), Type>();

        // The class of that name (or full name, for a nested class) deriving from baseType, over the loaded assemblies.
        public static Type FindType(string name, Type baseType)
        {
            if (types.TryGetValue((name, baseType), out Type t)) return t;
            t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                .FirstOrDefault(x => (x.Name == name || x.FullName == name) && !x.IsAbstract && !x.IsGenericTypeDefinition && baseType.IsAssignableFrom(x));
            if (t != null) types[(name, baseType)] = t;
            return t;
        }

        // ---- prefabs ----
        internal static GameObject Prefab(string path)
        {
            string last = path.Split('/').Last();
            var go = new GameObject(last);
            EngineHost.roots.Remove(go);
            go.isAsset = true;
            go.isPrefab = true;
            JsonElement view = default;
            string file = Path.Combine(EngineHost.ResourcesPath, path + ".json");
            if (File.Exists(file)) view = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
            bool hasView = view.ValueKind == JsonValueKind.Object;
            if (hasView && view.TryGetProperty("children", out JsonElement children))
                foreach (JsonProperty c in children.EnumerateObject())
                {
                    GameObject child = Child(go, c.Name);
                    string names = c.Value.ValueKind == JsonValueKind.Array ? string.Join(",", c.Value.EnumerateArray().Select(x => x.GetString())) : c.Value.GetString() ?? "";
                    foreach (string n in names.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                    {
                        Type ct = FindType(n, typeof(Component));
                        if (ct == null) Debug.LogWarning("view " + path + ": no component " + n);
                        else if (child.GetComponent(ct) == null) child.AddComponent(ct);
                    }
                }
            Type mbType = FindType(last, typeof(MonoBehaviour));
            if (mbType != null) go.AddComponent(mbType);
            JsonElement arrays = default;
            if (hasView) view.TryGetProperty("arrays", out arrays);
            foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true)) FillFields(go, mb, arrays, 0);
            if (hasView && view.TryGetProperty("labels", out JsonElement labels))
                foreach (JsonProperty l in labels.EnumerateObject())
                {
                    GameObject child = Child(go, l.Name);
                    (child.GetComponent<UILabel>() ?? child.AddComponent<UILabel>()).text = l.Value.GetString();
                }
            if (hasView && view.TryGetProperty("values", out JsonElement values))
                foreach (JsonProperty v in values.EnumerateObject())
                    foreach (JsonProperty f in v.Value.EnumerateObject())
                    {
                        Component c = Child(go, v.Name).components.FirstOrDefault(x => x.GetType().GetField(f.Name) != null);
                        FieldInfo fi = c?.GetType().GetField(f.Name);
                        if (fi == null) Debug.LogWarning("view " + path + ": no field " + f.Name + " at " + v.Name);
                        else fi.SetValue(c, FromJson(f.Value, fi.FieldType));
                    }
            if (hasView && view.TryGetProperty("inactive", out JsonElement inactive))
                foreach (JsonElement i in inactive.EnumerateArray())
                    Child(go, i.GetString()).SetActive(false);
            if (hasView && view.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False)
                go.SetActive(false);
            if (hasView && view.TryGetProperty("onClick", out JsonElement clicks))
                foreach (JsonProperty c in clicks.EnumerateObject())
                    Child(go, c.Name).AddComponent<ViewOnClick>().method = c.Value.GetString();
            if (hasView && view.TryGetProperty("onChange", out JsonElement changes))
                foreach (JsonProperty c in changes.EnumerateObject())
                {
                    ViewOnClick v = Child(go, c.Name).AddComponent<ViewOnClick>();
                    v.method = c.Value.GetString();
                    v.onToggleOn = true;
                }
            return go;
        }

        // The object at that path under root, made (blank) where missing.
        static GameObject Child(GameObject root, string path)
        {
            Transform t = root.transform;
            foreach (string part in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
            {
                Transform next = t.Find(part);
                if (next == null) { var g = new GameObject(part); g.transform.SetParent(t, false); next = g.transform; }
                t = next;
            }
            return t.gameObject;
        }

        static bool Placeable(Type t) => t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !IsSingleton(t));
        static bool IsSingleton(Type t)
        {
            for (; t != null; t = t.BaseType) if (t.IsGenericType && t.Name.StartsWith("HKSingletonMonoBehaviour")) return true;
            return false;
        }

        // Fills the null public Component/GameObject fields (and arrays/lists of them) of a project MonoBehaviour
        // with blank objects under the prefab; the blank project components made so are filled in turn (a few levels deep).
        static void FillFields(GameObject root, MonoBehaviour mb, JsonElement arrays, int depth)
        {
            if (depth > 3 || mb.GetType().Assembly == typeof(Object).Assembly) return;
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsDefined(typeof(HideInInspector), true)) continue;
                Type ft = f.FieldType;
                if (Placeable(ft))
                {
                    if (f.GetValue(mb) is Object o && Object.Alive(o)) continue;
                    f.SetValue(mb, Place(root, mb, f.Name, ft, depth));
                    continue;
                }
                Type et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
                if (et == null || !Placeable(et) || arrays.ValueKind != JsonValueKind.Object || !arrays.TryGetProperty(f.Name, out JsonElement spec)) continue;
                List<string> paths = spec.ValueKind == JsonValueKind.Number
                    ? Enumerable.Range(0, spec.GetInt32()).Select(i => f.Name + i).ToList()
                    : spec.EnumerateArray().Select(x => x.GetString()).ToList();
                IList items = ft.IsArray ? Array.CreateInstance(et, paths.Count) : (IList)Activator.CreateInstance(ft);
                for (int i = 0; i < paths.Count; i++)
                {
                    Object item = Place(root, mb, paths[i], et, depth);
                    if (ft.IsArray) items[i] = item; else items.Add(item);
                }
                f.SetValue(mb, items);
            }
        }

        static Object Place(GameObject root, MonoBehaviour owner, string path, Type type, int depth)
        {
            GameObject target = path.Contains('/') ? Child(root, path)
                : EngineHost.Subtree(owner.gameObject, true).Skip(1).FirstOrDefault(g => g.name == path) ?? Child(owner.gameObject, path);
            if (type == typeof(GameObject)) return target;
            if (type == typeof(Transform)) return target.transform;
            Component c = target.GetComponent(type);
            if (c == null)
            {
                c = target.AddComponent(type);
                if (c is MonoBehaviour m) FillFields(root, m, default, depth + 1);
            }
            return c;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                CopyFields(so, copy, typeof(ScriptableObject), new Dictionary<Object, Object>());
                copy.name = so.name + "(Clone)";
                return copy;
            }
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) throw new ArgumentException("cannot instantiate " + original.GetType().Name);
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, map);
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, typeof(Component), map);
            clone.name = src.name + "(Clone)";
            clone.isAsset = false;
            clone.isPrefab = src.isPrefab;
            if (parent != null) clone.transform.SetParent(parent, false); else EngineHost.roots.Add(clone);
            if (clone.activeInHierarchy) EngineHost.ActiveChanged(clone, true);
            return map[original];
        }

        // Builds the copy of the tree before any Awake runs (the copy is held as an asset until it is complete).
        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name);
            EngineHost.roots.Remove(g);
            g.isAsset = true;
            g.layer = src.layer; g.tag = src.tag;
            if (!src.activeSelf) g.SetActive(false);
            map[src] = g; map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                g.Attach(copy);
                if (copy is MonoBehaviour mb) EngineHost.behaviours.Add(mb);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cg = CloneTree(child.gameObject, map);
                cg.isAsset = false;
                cg.transform.parentT = g.transform;
                g.transform.children.Add(cg.transform);
            }
            return g;
        }

        // Copies what Unity would serialize: public and [SerializeField] fields of project classes, all fields of the
        // engine's own classes; references into the copied tree point at the copies (handlers of EventDelegates too); delegates are not copied.
        static void CopyFields(object src, object dst, Type stop, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != stop; t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object c) ? c : o;
            // a handler of a component in the copied tree runs on that component's copy, as Unity's serialized EventDelegate does
            if (v is EventDelegate d && d.callback?.Target is Object t && map.TryGetValue(t, out Object tc))
                return new EventDelegate((EventDelegate.Callback)Delegate.CreateDelegate(typeof(EventDelegate.Callback), tc, d.callback.Method)) { oneShot = d.oneShot };
            if (v is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in list) copy.Add(Remap(x, map));
                return copy;
            }
            return v;
        }

        // ---- JSON tables ----
        public static void FillFromJson(object target, string json)
        {
            JsonElement root = JsonDocument.Parse(json).RootElement;
            if (root.ValueKind == JsonValueKind.Array)
            {
                FieldInfo list = target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
                    .FirstOrDefault(f => f.FieldType.IsArray || (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)));
                list?.SetValue(target, FromJson(root, list.FieldType));
            }
            else Fill(target, root);
        }

        static void Fill(object target, JsonElement obj)
        {
            foreach (JsonProperty p in obj.EnumerateObject())
            {
                Type t = target.GetType();
                FieldInfo f = t.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public)
                    ?? t.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (f != null && !f.IsInitOnly) { f.SetValue(target, FromJson(p.Value, f.FieldType)); continue; }
                PropertyInfo pr = t.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (pr != null && pr.CanWrite && pr.GetIndexParameters().Length == 0) pr.SetValue(target, FromJson(p.Value, pr.PropertyType));
            }
        }

        public static object FromJson(JsonElement e, Type type)
        {
            if (e.ValueKind == JsonValueKind.Null || e.ValueKind == JsonValueKind.Undefined)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null) return FromJson(e, nullable);
            string text = e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (type == typeof(string)) return text;
            if (type == typeof(object))
                return e.ValueKind == JsonValueKind.Number ? (e.TryGetInt32(out int i) ? i : (object)e.GetDouble())
                    : e.ValueKind == JsonValueKind.True ? true : e.ValueKind == JsonValueKind.False ? false : (object)text;
            if (type == typeof(bool))
                return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0)
                    || text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (type.IsEnum)
                return long.TryParse(text, out long n) ? Enum.ToObject(type, n) : Enum.Parse(type, text, true);
            if (type.IsPrimitive || type == typeof(decimal))
                return text.Length == 0 ? Activator.CreateInstance(type) : Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(text, type);
            if (type.IsArray)
            {
                List<JsonElement> items = e.EnumerateArray().ToList();
                Array a = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(FromJson(items[i], type.GetElementType()), i);
                return a;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                foreach (JsonElement x in e.EnumerateArray()) list.Add(FromJson(x, type.GetGenericArguments()[0]));
                return list;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var dict = (IDictionary)Activator.CreateInstance(type);
                Type[] kv = type.GetGenericArguments();
                foreach (JsonProperty p in e.EnumerateObject())
                    dict[FromJson(JsonDocument.Parse(JsonSerializer.Serialize(p.Name)).RootElement, kv[0])] = FromJson(p.Value, kv[1]);
                return dict;
            }
            object obj = Activator.CreateInstance(type, true);
            if (e.ValueKind == JsonValueKind.Object) Fill(obj, e);
            return obj;
        }
    }

    // A button's onClick wired in the prefab (view file "onClick"): on Awake it adds to the button's onClick list
    // a call of the named method on the nearest component, up the tree, that has it.
    internal class ViewOnClick : MonoBehaviour
    {
        public string method;
        public bool onToggleOn;

        void Awake()
        {
            UIToggle toggle = onToggleOn ? GetComponent<UIToggle>() ?? gameObject.AddComponent<UIToggle>() : null;
            UIButton button = toggle != null ? null : GetComponent<UIButton>() ?? gameObject.AddComponent<UIButton>();
            for (Transform t = transform; t != null; t = t.parent)
                foreach (MonoBehaviour mb in t.GetComponents<MonoBehaviour>())
                {
                    BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    string[] call = method.Split('(', ')');   // "OnToPage(2)": an int argument set in the inspector
                    MethodInfo m = call.Length > 1 ? mb.GetType().GetMethod(call[0], flags, null, new[] { typeof(int) }, null)
                        : mb.GetType().GetMethod(method, flags, null, Type.EmptyTypes, null) ?? mb.GetType().GetMethod(method, flags, null, new[] { typeof(GameObject) }, null);
                    if (m == null) continue;
                    object[] args = call.Length > 1 ? new object[] { int.Parse(call[1]) } : m.GetParameters().Length == 0 ? null : new object[] { gameObject };   // a GameObject parameter: the button itself
                    if (toggle != null) EventDelegate.Add(toggle.onChange, () => { if (toggle.value) m.Invoke(mb, args); });
                    else EventDelegate.Add(button.onClick, () => m.Invoke(mb, args));
                    return;
                }
            Debug.LogWarning("view: no method " + method + " above " + name);
        }
    }
}
