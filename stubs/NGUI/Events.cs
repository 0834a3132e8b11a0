// Stand-in for NGUI's input side (not NGUI itself): UICamera's static input state, and the
// components that answer the engine's click message (gameObject.SendMessage("OnClick")) and press
// message (OnPress(bool)): UIButton, UIEventListener and UIEventTrigger. No camera casts rays here,
// so each of them first records its object in UICamera as the touched, selected and hovered one.
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public class UICamera : MonoBehaviour
{
    // One touch (or the mouse): where it is, how far it moved, and the object under it.
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public GameObject current;
    }

    static readonly List<UICamera> list = new List<UICamera>();

    public static GameObject selectedObject;
    public static GameObject hoveredObject;
    public static MouseOrTouch currentTouch;
    public static Camera currentCamera;

    public static UICamera first { get { return list.Count > 0 ? list[0] : null; } }

    public static Camera mainCamera { get { UICamera c = first; return c != null ? c.cachedCamera : null; } }

    public static Ray currentRay
    {
        get
        {
            return currentCamera != null && currentTouch != null
                ? currentCamera.ScreenPointToRay(new Vector3(currentTouch.pos.x, currentTouch.pos.y, 0f)) : default(Ray);
        }
    }

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }

    void OnDisable() { list.Remove(this); }

    // The event that reached go came from a touch on it: it is now the touched, selected and
    // hovered object, as the input pass of the real UICamera would have made it.
    internal static void Touched(GameObject go)
    {
        if (currentTouch == null) currentTouch = new MouseOrTouch();
        currentTouch.current = go;
        selectedObject = go;
        hoveredObject = go;
        if (currentCamera == null) currentCamera = mainCamera;
    }
}

[StandIn]
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;

    void OnClick()
    {
        UICamera.Touched(gameObject);
        if (onClick != null) onClick(gameObject);
    }

    // The listener of the object, added if it has none yet.
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener[] found = go.GetComponents<UIEventListener>();
        return found.Length > 0 ? found[0] : go.AddComponent<UIEventListener>();
    }
}

[StandIn]
public class UIEventTrigger : MonoBehaviour
{
    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnPress(bool pressed)
    {
        UICamera.Touched(gameObject);
        EventDelegate.Execute(pressed ? onPress : onRelease);
    }

    void OnClick()
    {
        UICamera.Touched(gameObject);
        EventDelegate.Execute(onClick);
    }
}

[StandIn]
public class UIButton : MonoBehaviour
{
    // The button whose onClick list is running.
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    bool mIsEnabled = true;
    string mNormalSprite;
    Color? mDefaultColor;

    // A disabled button ignores clicks.
    public bool isEnabled { get { return enabled && mIsEnabled; } set { mIsEnabled = value; } }

    // The sprite that the button shows when idle: setting it shows it on the button's sprite.
    public string normalSprite
    {
        get
        {
            if (mNormalSprite == null) { UISprite sp = Sprite(); if (sp != null) mNormalSprite = sp.spriteName; }
            return mNormalSprite;
        }
        set
        {
            mNormalSprite = value;
            UISprite sp = Sprite();
            if (sp != null) sp.spriteName = value;
        }
    }

    // The colour of the button's widget when idle.
    public Color defaultColor
    {
        get
        {
            if (mDefaultColor == null) { UIWidget[] w = GetComponents<UIWidget>(); mDefaultColor = w.Length > 0 ? w[0].color : Color.white; }
            return mDefaultColor.Value;
        }
        set
        {
            mDefaultColor = value;
            UIWidget[] w = GetComponents<UIWidget>();
            if (w.Length > 0) w[0].color = value;
        }
    }

    UISprite Sprite() { UISprite[] s = GetComponents<UISprite>(); return s.Length > 0 ? s[0] : null; }

    void OnClick()
    {
        UICamera.Touched(gameObject);
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}
