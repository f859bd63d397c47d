// Stand-in for the NGUI plug-in: widgets keep their state (text, sprite names, values, callbacks); nothing is drawn or laid out.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    internal Callback callback;
    public bool oneShot;

    public EventDelegate(Callback call) { callback = call; }

    public bool Execute() { if (callback == null) return false; callback(); return true; }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) => Add(list, callback, false);
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null || callback == null) return null;
        EventDelegate found = list.FirstOrDefault(d => d.callback == callback);
        if (found != null) return found;
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        return list.RemoveAll(d => d.callback == callback) > 0;
    }

    // Runs every delegate of the list; one-shot ones are removed first.
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate d in list.ToList())
        {
            if (d.oneShot) list.Remove(d);
            EngineHost.Guard(() => d.Execute());   // as NGUI in the editor: a failing handler is logged, the rest still run
        }
    }
}

public class NGUIText
{
    public enum Alignment { Automatic, Left, Center, Right, Justified }
}

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent)
    {
        var go = new GameObject("GameObject");
        if (parent != null) { go.transform.SetParent(parent.transform, false); go.layer = parent.layer; }
        return go;
    }
    // A copy of prefab under parent, at local zero with unit scale.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab, parent != null ? parent.transform : null);
        if (parent != null) go.layer = parent.layer;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }
    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }
    public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
    // A game object leaves its parent at once, so grids no longer count it; it is destroyed at the end of the frame.
    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj is GameObject go) go.transform.parent = null;
        UnityEngine.Object.Destroy(obj);
    }
    public static List<T> FindInChildren<T>(GameObject go) => go == null ? new List<T>() : go.GetComponentsInChildren<T>(true).ToList();
    public static T FindInParents<T>(GameObject go) => go == null ? default : go.GetComponentInParent<T>();
}

public static class NGUIMath
{
    // The box around the active widgets under t, in t's space, from each widget's position and size as set.
    public static Bounds CalculateRelativeWidgetBounds(Transform t)
    {
        UIWidget[] widgets = t.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
        Vector3 min = new Vector3(float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue);
        foreach (UIWidget w in widgets)
        {
            // This stub takes each widget's position as its centre and ignores scale and rotation.
            // NGUI builds the bounds from the widget's corners, which follow its pivot.
            Vector3 p = w.transform.position - t.position;
            min = new Vector3(Math.Min(min.x, p.x - w.width / 2f), Math.Min(min.y, p.y - w.height / 2f));
            max = new Vector3(Math.Max(max.x, p.x + w.width / 2f), Math.Max(max.y, p.y + w.height / 2f));
        }
        return new Bounds((min + max) / 2f, max - min);
    }
}

public class UIRect : MonoBehaviour
{
    public virtual float alpha { get; set; } = 1f;
    public void UpdateAnchors() { }   // no layout in the stand-in
}

public class UIWidget : UIRect
{
    public Color color { get; set; } = Color.white;
    public override float alpha { get => color.a; set { Color c = color; c.a = value; color = c; } }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Vector2 localSize => new Vector2(width, height);
    public void Invalidate(bool includeChildren) { }   // nothing is drawn
    public void MakePixelPerfect() { }                 // no art: the size stays as set
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public NGUIText.Alignment alignment { get; set; } = NGUIText.Alignment.Automatic;
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount { get; set; } = 1f;
}

public class UISpriteData
{
    public string name = "";
}

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public UISpriteData GetSprite(string name) => spriteList.FirstOrDefault(s => s.name == name);
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; } = "";
    public UIAtlas atlas { get; set; }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UIPanel : UIRect
{
    public int depth { get; set; }
    public Vector4 baseClipRegion { get; set; }
    public Vector2 clipOffset { get; set; }
    public void Invalidate(bool includeChildren) { }   // nothing is drawn
}

public class UIRoot : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
    // The UI camera of the scene; the stand-in makes one on first use when the scene has none.
    public static Camera mainCamera
    {
        get
        {
            Camera cam = UnityEngine.Object.FindObjectsOfType<UICamera>().Select(u => u.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            if (cam != null) return cam;
            var go = new GameObject("UICamera");
            go.AddComponent<UICamera>();
            return go.AddComponent<Camera>();
        }
    }
}

public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera { get; set; }
}

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
    GameObject target;
    // The object whose widget takes the button's colours (the button itself unless set).
    public GameObject tweenTarget { get => target != null ? target : gameObject; set => target = value; }
    public Color defaultColor { get; set; } = Color.white;
    public Color hover { get; set; } = Color.white;
    public Color pressed { get; set; } = Color.white;
    public Color disabledColor { get; set; } = Color.gray;
    public virtual bool isEnabled { get => enabled; set => enabled = value; }

    /// <summary>
    /// The instant argument is ignored here and the colour is set at once, whereas NGUI tweens to
    /// the colour unless instant is true.
    /// </summary>
    public void UpdateColor(bool instant)
    {
        UIWidget w = tweenTarget.GetComponent<UIWidget>();
        if (w != null) w.color = isEnabled ? defaultColor : disabledColor;
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    public Color btnColor { get => defaultColor; set { defaultColor = value; UpdateColor(true); } }

    // As NGUI: a button is enabled while its component and its collider are; setting it switches the collider.
    public override bool isEnabled
    {
        get { Collider2D c = GetComponent<Collider2D>(); return enabled && (c == null || c.enabled); }
        // This stub adds a BoxCollider2D when there is none, and never switches a 3D Collider or
        // the component's enabled flag. NGUI switches whichever collider exists and falls back to
        // enabled when there is none.
        set
        {
            (GetComponent<Collider2D>() ?? gameObject.AddComponent<BoxCollider2D>()).enabled = value;
            UpdateColor(true);
        }
    }
    public new Collider2D collider2D => GetComponent<Collider2D>() ?? gameObject.AddComponent<BoxCollider2D>();

    public string normalSprite
    {
        get => tweenTarget.GetComponent<UISprite>()?.spriteName;
        set { UISprite s = tweenTarget.GetComponent<UISprite>(); if (s != null) s.spriteName = value; }
    }

    // NGUI sends OnClick to the touched object; the button fires its onClick list with itself as current.
    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    public static UIEventListener Get(GameObject go) => go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();

    void OnClick() { onClick?.Invoke(gameObject); }
}

// Children are listed in their order under the grid; Reposition places nothing (no layout) and reports through onReposition.
public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine;
    public bool hideInactive;
    public OnReposition onReposition;
    public bool repositionNow { get; set; }

    public List<Transform> GetChildList() =>
        transform.children.Where(t => !hideInactive || t.gameObject.activeSelf).ToList();
    public Transform GetChild(int index) { List<Transform> l = GetChildList(); return index >= 0 && index < l.Count ? l[index] : null; }

    public virtual void Reposition()
    {
        repositionNow = false;
        onReposition?.Invoke();
    }
    void Update() { if (repositionNow) Reposition(); }
}

public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();

    public OnReposition onReposition;
    public bool repositionNow { get; set; }

    public virtual void Reposition()
    {
        repositionNow = false;
        onReposition?.Invoke();
    }
    void Update() { if (repositionNow) Reposition(); }
}

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public UILabel label;
    string text = "";

    // Setting a new value shows it on the input's label and fires onChange.
    public string value
    {
        get => text;
        set
        {
            value ??= "";
            if (text == value) return;
            text = value;
            UILabel l = label ?? GetComponentInChildren<UILabel>(true);
            if (l != null) l.text = value;
            Fire(onChange);
        }
    }

    public void Submit() => Fire(onSubmit);

    void Fire(List<EventDelegate> list)
    {
        UIInput prev = current;
        current = this;
        try { EventDelegate.Execute(list); }
        finally { current = prev; }
    }
}

public class UIToggle : UIWidgetContainer
{
    public static UIToggle current;
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    bool state;

    // Turning one toggle of a group on turns the others off; each change fires onChange.
    public bool value
    {
        get => state;
        set
        {
            if (state == value) return;
            state = value;
            if (value && group != 0)
                foreach (UIToggle t in FindObjectsOfType<UIToggle>().Where(t => t != this && t.group == group && t.state)) t.value = false;
            UIToggle prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    void OnClick() { if (enabled && (!value || group == 0)) value = !value; }
}

public class UIProgressBar : UIWidgetContainer
{
    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    internal UIWidget fg, bg;
    float v = 1f;

    public float value
    {
        get => v;
        set
        {
            float n = Mathf.Clamp01(value);
            if (n == v) return;
            v = n;
            UIProgressBar prev = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = prev; }
        }
    }

    // The bar's widgets; a blank one is made under the bar when the view has none.
    public UIWidget foregroundWidget { get => fg ??= Part("Foreground"); set => fg = value; }
    public UIWidget backgroundWidget { get => bg ??= GetComponent<UIWidget>() ?? Part("Background"); set => bg = value; }
    UIWidget Part(string name)
    {
        Transform t = transform.Find(name);
        GameObject go = t != null ? t.gameObject : NGUITools.AddChild(gameObject);
        go.name = name;
        return go.GetComponent<UIWidget>() ?? go.AddComponent<UISprite>();
    }
}

public class UISlider : UIProgressBar { }

public class UIScrollView : MonoBehaviour
{
    UIProgressBar vbar;
    public UIProgressBar verticalScrollBar
    {
        get
        {
            // Unlike NGUI, where this is a plain field that stays null unless assigned, this stub
            // makes a child UIProgressBar on the first read.
            if (vbar == null) vbar = NGUITools.AddChild<UIProgressBar>(gameObject);
            return vbar;
        }
        set => vbar = value;
    }

    // Back to the start of the content: the scroll bars at 0 and the panel's clipping offset cleared.
    public void ResetPosition()
    {
        if (vbar != null) vbar.value = 0f;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null) panel.clipOffset = Vector2.zero;
    }
}

// Tweens jump to their end: an enabled tween applies its end value on the next frame, turns itself off and fires onFinished.
public abstract class UITweener : UIWidgetContainer
{
    public static UITweener current;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    /// <summary>
    /// delay is never read in this stub, so an enabled tween still ends on the next frame. NGUI
    /// waits for the delay before playing.
    /// </summary>
    public float delay { get; set; }
    public float duration { get; set; } = 1f;
    bool forward = true;

    protected UITweener() { SetEnabledQuietly(false); }   // a tween plays when told to

    protected abstract void Apply(bool atEnd);

    public void Play(bool forward) { this.forward = forward; enabled = true; }
    public void PlayForward() => Play(true);
    public void PlayReverse() => Play(false);
    public void ResetToBeginning() => Apply(!forward);
    public void AddOnFinished(EventDelegate.Callback del) => EventDelegate.Add(onFinished, del);

    void Update()
    {
        Apply(forward);
        enabled = false;
        UITweener prev = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = prev; }
    }

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tw = go.GetComponent<T>() ?? go.AddComponent<T>();
        tw.duration = duration;
        tw.forward = true;
        if (duration <= 0f) { tw.Apply(true); tw.enabled = false; }
        else tw.enabled = true;
        return tw;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    public float value
    {
        get => GetComponent<UIRect>()?.alpha ?? 1f;
        set { UIRect r = GetComponent<UIRect>(); if (r != null) r.alpha = value; }
    }
    protected override void Apply(bool atEnd) => value = atEnd ? to : from;
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha tw = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
        tw.from = tw.value;
        tw.to = alpha;
        return Begin<TweenAlpha>(go, duration);
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white, to = Color.white;
    protected override void Apply(bool atEnd) { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = atEnd ? to : from; }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;
    public Vector3 value
    {
        get => worldSpace ? transform.position : transform.localPosition;
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }
    protected override void Apply(bool atEnd) => value = atEnd ? to : from;
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) => Begin(go, duration, pos, false);
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, bool worldSpace)
    {
        TweenPosition tw = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tw.worldSpace = worldSpace;
        tw.from = tw.value;
        tw.to = pos;
        return Begin<TweenPosition>(go, duration);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Apply(bool atEnd) => transform.localScale = atEnd ? to : from;
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale tw = go.GetComponent<TweenScale>() ?? go.AddComponent<TweenScale>();
        tw.from = go.transform.localScale;
        tw.to = scale;
        return Begin<TweenScale>(go, duration);
    }
}
