// Stand-in for the NGUI library and the PSD layer component: the widgets, buttons, toggles,
// inputs, event listener, grids, tweens and lists the game's code uses, doing their work without
// drawing anything. Not NGUI's code.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Widgets keep their state in serialized fields behind NGUI's property names. Clicks, presses and
/// tween ends reach the game only when a message such as OnClick arrives, through
/// EventDelegate.Execute or the UIEventListener delegates. Grids and tables lay out their children
/// in Start, and again on any later Update once repositionNow is set.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;
    /// <summary>Set in the inspector: a method of a component, called by name.</summary>
    internal readonly MonoBehaviour target;
    internal readonly string methodName;

    EventDelegate(Callback callback) { this.callback = callback; }
    internal EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var d = new EventDelegate(callback);
        list.Add(d);
        return d;
    }

    internal static void Execute(List<EventDelegate> list)
    {
        foreach (var d in list.ToArray())
        {
            if (d.callback != null) d.callback();
            else if (d.target != null) EngineLoop.Send(d.target, d.methodName);
        }
    }
}

public class BetterList<T>
{
    readonly List<T> items = new List<T>();
    public int size { get { return items.Count; } }
    public T this[int i] { get { return items[i]; } }
    public void Add(T item) { items.Add(item); }
    public void Clear() { items.Clear(); }
}

public class UIAtlas : UnityEngine.Object { }

public class UIWidget : MonoBehaviour
{
    [SerializeField] Color widgetColor = new Color(1, 1, 1);
    [SerializeField] int widgetDepth, widgetWidth = 100, widgetHeight = 100;
    public Color color { get { return widgetColor; } set { widgetColor = value; } }
    public int depth { get { return widgetDepth; } set { widgetDepth = value; } }
    public int width { get { return widgetWidth; } set { widgetWidth = value; } }
    public int height { get { return widgetHeight; } set { widgetHeight = value; } }
    internal float alpha { get { return widgetColor.a; } set { widgetColor.a = value; } }
    /// <summary>
    /// Here this does nothing; in NGUI it snaps the widget's position and size to whole pixels.
    /// </summary>
    public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
    [SerializeField] float fill = 1;
    public float fillAmount { get { return fill; } set { fill = Math.Max(0, Math.Min(1, value)); } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas spriteAtlas;
    [SerializeField] string sprite = "";
    public UIAtlas atlas { get { return spriteAtlas; } set { spriteAtlas = value; } }
    public string spriteName { get { return sprite; } set { sprite = value; } }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }
}

public class UILabel : UIWidget
{
    [SerializeField] string labelText = "";
    public string text { get { return labelText; } set { labelText = value ?? ""; } }
}

/// <summary>Text layer of a PSD import.</summary>
public class PsdLayerSpriteFont : MonoBehaviour
{
    [SerializeField] string fontText = "";
    public string text { get { return fontText; } set { fontText = value ?? ""; } }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
    [SerializeField] bool buttonEnabled = true;
    [SerializeField] string normal = "";
    /// <summary>A disabled button takes no clicks.</summary>
    public bool isEnabled { get { return buttonEnabled; } set { buttonEnabled = value; } }
    public string normalSprite
    {
        get { return normal; }
        set { normal = value; var sp = GetComponent<UISprite>(); if (sp != null) sp.spriteName = value; }
    }

    void OnClick() { if (isEnabled) EventDelegate.Execute(onClick); }
}

public class UIInput : MonoBehaviour
{
    [SerializeField] string inputValue = "";
    public string value { get { return inputValue; } set { inputValue = value ?? ""; } }
}

public class UIToggle : MonoBehaviour
{
    static readonly List<UIToggle> all = new List<UIToggle>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] int toggleGroup;
    [SerializeField] bool starts;
    bool isActive, hasStarted;

    public int group { get { return toggleGroup; } set { toggleGroup = value; } }
    public bool startsActive { get { return starts; } set { starts = value; } }

    /// <summary>Before the toggle starts, the value is where it starts; after, turning one toggle of
    /// a group on turns the others off, and a group's active toggle can't be turned off by itself.</summary>
    public bool value
    {
        get { return hasStarted ? isActive : starts; }
        set
        {
            if (!hasStarted) starts = value;
            else if (group == 0 || value) Set(value);
        }
    }

    void OnEnable() { all.Add(this); }
    void OnDisable() { all.Remove(this); }

    void Start()
    {
        if (hasStarted) return;
        hasStarted = true;
        isActive = !starts;
        Set(starts);
    }

    void Set(bool state)
    {
        if (isActive == state) return;
        if (state && group != 0)
            foreach (var other in all.ToArray())
                if (other != this && other.group == group && other.hasStarted) other.Set(false);
        isActive = state;
        EventDelegate.Execute(onChange);
    }

    void OnClick() { value = !value; }
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public VoidDelegate onClick;
    public BoolDelegate onPress;

    public static UIEventListener Get(GameObject go)
    {
        return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
    }

    void OnClick() { onClick?.Invoke(gameObject); }
    void OnPress(bool isPressed) { onPress?.Invoke(gameObject, isPressed); }
}

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public delegate void OnReposition();
    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f, cellHeight = 200f;
    public bool repositionNow;
    public OnReposition onReposition;

    void Start() { Reposition(); }

    void Update() { if (repositionNow) Reposition(); }

    /// <summary>Lines the active children up, one cell apart, in their order.</summary>
    void Reposition()
    {
        repositionNow = false;
        int i = 0;
        foreach (var child in transform.children.Where(c => c.gameObject.activeSelf && !c.destroyed).ToArray())
        {
            var z = child.localPosition.z;
            child.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(i * cellWidth, 0, z) : new Vector3(0, -i * cellHeight, z);
            i++;
        }
        onReposition?.Invoke();
    }
}

public class UITable : MonoBehaviour
{
    public bool repositionNow;
    public float padding = 10f;

    void Start() { Reposition(); }
    void Update() { if (repositionNow) Reposition(); }

    /// <summary>Stacks the active children downwards by their widgets' heights.</summary>
    void Reposition()
    {
        repositionNow = false;
        float y = 0;
        foreach (var child in transform.children.Where(c => c.gameObject.activeSelf && !c.destroyed).ToArray())
        {
            child.localPosition = new Vector3(child.localPosition.x, y, child.localPosition.z);
            var w = child.GetComponent<UIWidget>();
            y -= (w != null ? w.height : 0) + padding;
        }
    }
}

public class UIRoot : MonoBehaviour
{
    public static List<UIRoot> list { get; } = new List<UIRoot>();
    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}

public class UICamera : MonoBehaviour
{
    public static Camera mainCamera
    {
        get
        {
            var cam = FindObjectsOfType<UICamera>().FirstOrDefault();
            return cam != null ? cam.GetComponent<Camera>() : null;
        }
    }
}

public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] string prefix = "";
    public string namePrefix { get { return prefix; } set { prefix = value; } }

    /// <summary>Shows the animation's first frame: the atlas has no further frames here.</summary>
    public void Play()
    {
        var sp = GetComponent<UISprite>();
        if (sp != null) sp.spriteName = prefix;
    }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop }
    public static UITweener current { get; private set; }
    public float delay, duration = 1f;
    public Style style = Style.Once;
    internal List<EventDelegate> onFinished = new List<EventDelegate>();
    float factor, startTime = -1;

    public void SetOnFinished(EventDelegate.Callback del)
    {
        onFinished.Clear();
        EventDelegate.Add(onFinished, del);
    }

    public void PlayForward()
    {
        enabled = true;
        Update();
    }

    public void ResetToBeginning()
    {
        startTime = -1;
        factor = 0;
        Sample(factor);
    }

    void Update()
    {
        if (startTime < 0) startTime = Time.time + delay;
        if (Time.time < startTime) return;
        float step = duration > 0 ? Time.deltaTime / duration : 1;
        factor += step;
        if (style == Style.Loop && factor > 1) factor -= (float)Math.Floor(factor);
        bool done = style == Style.Once && factor >= 1;
        factor = Math.Min(1, factor);
        Sample(factor);
        if (!done) return;
        enabled = false;
        var before = current;
        current = this;
        try { EventDelegate.Execute(onFinished); }
        finally { current = before; }
    }

    protected abstract void Sample(float t);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float t) { transform.localPosition = Vector3.Lerp(from, to, t); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float t) { transform.localScale = Vector3.Lerp(from, to, t); }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float t) { transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, t)); }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    protected override void Sample(float t)
    {
        var w = GetComponent<UIWidget>();
        if (w != null) w.alpha = from + (to - from) * t;
    }
}
