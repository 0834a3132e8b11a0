// Stand-in for NGUI's widgets (not NGUI itself): nothing is drawn; each widget keeps its state
// (text, sprite name, texture, colour, size, depth, pivot) and tells on the screen dump what a
// person would see of it (Describe).
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

// The base of widgets and panels.
public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }

    // The nearest widget or panel above this one. The parent object of a widget was a widget or a
    // panel in the absent scene, so where none is here it gets the widget it held.
    public UIRect parent
    {
        get
        {
            Transform p = transform.parent;
            if (p == null) return null;
            UIRect r = p.GetComponentInParent<UIRect>();
            return r != null ? r : p.GetComponent<UIWidget>();
        }
    }

    // Nothing to set up or anchor when no frame is drawn; the program may call these itself.
    public void Awake() { }

    public void Start() { }
}

[StandIn]
public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    Color mColor = Color.white;
    int mWidth = 100;
    int mHeight = 100;

    public Pivot pivot = Pivot.Center;
    public int depth;
    public bool autoResizeBoxCollider;

    public Color color { get { return mColor; } set { mColor = value; } }

    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int width { get { return mWidth; } set { mWidth = Math.Max(value, 2); } }

    public int height { get { return mHeight; } set { mHeight = Math.Max(value, 2); } }

    // The widget's rectangle in its own space, from its size and pivot.
    internal void LocalCorners(out Vector2 min, out Vector2 max)
    {
        float px = (int)pivot % 3 * 0.5f, py = 1f - (int)pivot / 3 * 0.5f;
        min = new Vector2(-px * mWidth, -py * mHeight);
        max = new Vector2(min.x + mWidth, min.y + mHeight);
    }

    // Nothing is drawn, so nothing waits for a redraw.
    public void MarkAsChanged() { }

    // Fits the box collider of the object to the widget.
    public void ResizeCollider()
    {
        BoxCollider[] bc = GetComponents<BoxCollider>();
        if (bc.Length == 0) return;
        LocalCorners(out Vector2 min, out Vector2 max);
        bc[0].center = (min + max) * 0.5f;
        bc[0].size = new Vector3(mWidth, mHeight, 0f);
    }
}

[StandIn]
public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    string mText = "";
    Vector2 mPrintedSize;

    public int fontSize = 16;
    public int spacingY;
    public Effect effectStyle;
    public Color effectColor = Color.black;
    public Overflow overflowMethod;
    public NGUIText.Alignment alignment;

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            ProcessText();
            if (autoResizeBoxCollider) ResizeCollider();
        }
    }

    // The size of the text as printed: no font is here, so a glyph is taken as half the font size
    // wide (a full one for wide, e.g. CJK, characters) and a line as the font size plus spacingY.
    public Vector2 printedSize { get { ProcessText(); return mPrintedSize; } }

    // Lays the text out: wraps it at the width unless the label grows freely, and resizes the
    // label where its overflow method says so.
    public void ProcessText()
    {
        bool wrap = overflowMethod != Overflow.ResizeFreely;
        float widest = 0f;
        int lines = 0;
        foreach (string line in mText.Split('\n'))
        {
            float w = 0f;
            lines++;
            foreach (char c in line)
            {
                float g = c < 0x1100 ? fontSize * 0.5f : fontSize;
                if (wrap && w > 0f && w + g > width) { widest = Math.Max(widest, w); w = 0f; lines++; }
                w += g;
            }
            widest = Math.Max(widest, w);
        }
        mPrintedSize = new Vector2(widest, mText.Length == 0 ? 0f : lines * (fontSize + spacingY) - spacingY);
        if (overflowMethod == Overflow.ResizeFreely) width = Mathf.CeilToInt(mPrintedSize.x);
        if (overflowMethod == Overflow.ResizeFreely || overflowMethod == Overflow.ResizeHeight)
            height = Math.Max(Mathf.CeilToInt(mPrintedSize.y), fontSize);
    }

    public override string Describe() { return mText.Length > 0 ? mText : null; }
}

[StandIn]
public class UISprite : UIWidget
{
    public string spriteName;
    public UIAtlas atlas;
    public float fillAmount = 1f;

    // Sets the size of the sprite from the atlas: the atlases hold no sprite data here, so it
    // keeps its size.
    public void MakePixelPerfect() { }

    public override string Describe() { return string.IsNullOrEmpty(spriteName) ? null : spriteName; }
}

[StandIn]
public class UITexture : UIWidget
{
    public Texture mainTexture;
    // The material it is drawn with: nothing is drawn here, so any engine object is kept as given.
    public Object material;

    public override string Describe()
    {
        return mainTexture != null && !string.IsNullOrEmpty(mainTexture.name) ? mainTexture.name : null;
    }
}

[StandIn]
public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    float mAlpha = 1f;
    Vector2 mClipOffset;

    public int depth;
    public Vector4 baseClipRegion;
    public Vector2 clipSoftness;
    public Texture2D clipTexture;
    public OnClippingMoved onClipMove;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp(value, 0f, 1f); } }

    // Moving the clip region tells onClipMove (the wrap contents follow it).
    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set
        {
            if (Mathf.Abs(mClipOffset.x - value.x) <= 0.001f && Mathf.Abs(mClipOffset.y - value.y) <= 0.001f) return;
            mClipOffset = value;
            if (onClipMove != null) onClipMove(this);
        }
    }

    // The size of the clip region.
    public Vector2 GetViewSize() { return new Vector2(baseClipRegion.z, baseClipRegion.w); }

    // The clip region (centre x, y, width, height) where clipOffset has moved it.
    public Vector4 finalClipRegion
    {
        get { return new Vector4(baseClipRegion.x + mClipOffset.x, baseClipRegion.y + mClipOffset.y, baseClipRegion.z, baseClipRegion.w); }
    }

    // How far content spanning min..max must move to lie within the clip region; content larger
    // than the region only keeps its edge.
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        Vector2 areaMin = new Vector2(cr.x - cr.z * 0.5f + clipSoftness.x, cr.y - cr.w * 0.5f + clipSoftness.y);
        Vector2 areaMax = new Vector2(cr.x + cr.z * 0.5f - clipSoftness.x, cr.y + cr.w * 0.5f - clipSoftness.y);
        float dx = (max.x - min.x) - (areaMax.x - areaMin.x), dy = (max.y - min.y) - (areaMax.y - areaMin.y);
        if (dx > 0f) { areaMin.x -= dx; areaMax.x += dx; }
        if (dy > 0f) { areaMin.y -= dy; areaMax.y += dy; }
        Vector2 offset = Vector2.zero;
        if (min.x < areaMin.x) offset.x += areaMin.x - min.x;
        if (max.x > areaMax.x) offset.x -= max.x - areaMax.x;
        if (min.y < areaMin.y) offset.y += areaMin.y - min.y;
        if (max.y > areaMax.y) offset.y -= max.y - areaMax.y;
        return offset;
    }
}

// An atlas of sprites: the art is not here, so it holds none.
[StandIn]
public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UISpriteData
{
    public string name = "Sprite";
}

[StandIn]
public class UIRoot : MonoBehaviour { }

// Keeps a widget at a point relative to the screen: the screen is not drawn, so it only keeps it.
[StandIn]
public class UIAnchor : MonoBehaviour
{
    public Vector2 relativeOffset;
}

// Stretches a widget to the screen: the screen is not drawn, so it only keeps its settings.
[StandIn]
public class UIStretch : MonoBehaviour
{
    public enum Style { None, Horizontal, Vertical, Both, BasedOnHeight, FillKeepingRatio, FitInternalKeepingRatio }

    public Style style;
    public Vector2 relativeSize = new Vector2(1f, 1f);
}
