// Stand-in for NGUI's tweens and sprite animation (not NGUI itself): a tween runs by the engine's
// frames, sets its value (position, scale, rotation, alpha or colour) from 'from' towards 'to' on
// each one, ends with 'to' once its duration has passed, and then runs onFinished.
using System;
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
    public enum Style { Once, Loop, PingPong }

    // The tween whose onFinished list is running.
    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mStartTime;
    float mDuration;
    float mAmountPerDelta = 1000f;
    float mFactor;

    // How much of the tween one second plays: forward positive, backward negative.
    float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                mAmountPerDelta = Math.Abs(duration > 0f ? 1f / duration : 1000f) * Math.Sign(mAmountPerDelta);
            }
            return mAmountPerDelta;
        }
    }

    void Start() { Update(); }

    void Update()
    {
        float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
        float time = ignoreTimeScale ? RealTime.time : Time.time;
        if (!mStarted) { mStarted = true; mStartTime = time + delay; }
        if (time < mStartTime) return;
        mFactor += amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= (float)Math.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f) { mFactor = 1f - (mFactor - (float)Math.Floor(mFactor)); mAmountPerDelta = -mAmountPerDelta; }
            else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= (float)Math.Floor(mFactor); mAmountPerDelta = -mAmountPerDelta; }
        }
        if (style == Style.Once && (duration == 0f || mFactor > 1f || mFactor < 0f))
        {
            mFactor = Mathf.Clamp(mFactor, 0f, 1f);
            Sample(mFactor, true);
            enabled = false;
            if (current != null) return;
            current = this;
            try
            {
                // The list is swapped out while it runs, so that a callback may set a new one.
                List<EventDelegate> ran = onFinished;
                onFinished = new List<EventDelegate>();
                EventDelegate.Execute(ran);
                if (ran != null)
                    foreach (EventDelegate d in ran)
                        if (d != null && !d.oneShot) EventDelegate.Add(onFinished, d);
            }
            finally { current = null; }
        }
        else Sample(mFactor, false);
    }

    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void SetOnFinished(EventDelegate del) { EventDelegate.Set(onFinished, del); }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void AddOnFinished(EventDelegate del) { EventDelegate.Add(onFinished, del); }

    // Sets the value at the point factor (0: from, 1: to) of the tween, eased by its method.
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp(factor, 0f, 1f);
        switch (method)
        {
            case Method.EaseIn: val = 1f - (float)Math.Sin(0.5 * Math.PI * (1f - val)); break;
            case Method.EaseOut: val = (float)Math.Sin(0.5 * Math.PI * val); break;
            case Method.EaseInOut: val -= (float)(Math.Sin(val * 2.0 * Math.PI) / (2.0 * Math.PI)); break;
            case Method.BounceIn: val = 1f - Bounce(1f - val); break;
            case Method.BounceOut: val = Bounce(val); break;
        }
        OnUpdate(val, isFinished);
    }

    static float Bounce(float val)
    {
        if (val < 0.363636f) return 7.5685f * val * val;
        if (val < 0.727272f) { val -= 0.545454f; return 7.5625f * val * val + 0.75f; }
        if (val < 0.90909f) { val -= 0.818181f; return 7.5625f * val * val + 0.9375f; }
        val -= 0.9545454f;
        return 7.5625f * val * val + 0.984375f;
    }

    public void Play() { Play(true); }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    public void Play(bool forward)
    {
        mAmountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward) mAmountPerDelta = -mAmountPerDelta;
        enabled = true;
        Update();
    }

    // Back to the start of the way it plays ('from' forward, 'to' backward).
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}

// A tween made on an object starts at the object's current value, as NGUI sets it up in the editor.
[StandIn]
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public TweenPosition() { if (gameObject != null) from = to = transform.localPosition; }

    protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = from * (1f - f) + to * f; }
}

[StandIn]
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public TweenScale() { if (gameObject != null) from = to = transform.localScale; }

    protected override void OnUpdate(float f, bool isFinished) { transform.localScale = from * (1f - f) + to * f; }
}

[StandIn]
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float f, bool isFinished)
    {
        transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Lerp(from.x, to.x, f), Mathf.Lerp(from.y, to.y, f), Mathf.Lerp(from.z, to.z, f)));
    }
}

// Fades the object's widget or panel (or, lacking one, the first one below it).
[StandIn]
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public TweenAlpha() { if (gameObject != null) { UIRect r = Rect(); if (r != null) from = to = r.alpha; } }

    UIRect Rect()
    {
        UIRect[] r = GetComponents<UIRect>();
        return r.Length > 0 ? r[0] : GetComponentInChildren<UIRect>();
    }

    protected override void OnUpdate(float f, bool isFinished)
    {
        UIRect r = Rect();
        if (r != null) r.alpha = Mathf.Lerp(from, to, f);
    }
}

[StandIn]
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    public TweenColor() { if (gameObject != null) { UIWidget[] w = GetComponents<UIWidget>(); if (w.Length > 0) from = to = w[0].color; } }

    protected override void OnUpdate(float f, bool isFinished)
    {
        UIWidget[] w = GetComponents<UIWidget>();
        if (w.Length > 0) w[0].color = new Color(Mathf.Lerp(from.r, to.r, f), Mathf.Lerp(from.g, to.g, f), Mathf.Lerp(from.b, to.b, f), Mathf.Lerp(from.a, to.a, f));
    }
}

// Plays the sprites of the atlas whose names start with namePrefix, one after another; the
// atlases hold no sprites here, so the sprite stays as it is.
[StandIn]
public class UISpriteAnimation : MonoBehaviour
{
    int mFPS = 30;
    bool mLoop = true;
    bool mActive = true;
    string mPrefix = "";
    int mIndex;
    float mDelta;
    UISprite mSprite;
    readonly List<string> mSpriteNames = new List<string>();

    public string namePrefix { get { return mPrefix; } set { if (mPrefix != value) { mPrefix = value; RebuildSpriteList(); } } }

    void Start() { RebuildSpriteList(); }

    void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0) return;
        mDelta += RealTime.deltaTime;
        float rate = 1f / mFPS;
        if (rate >= mDelta) return;
        mDelta -= rate;
        if (++mIndex >= mSpriteNames.Count) { mIndex = 0; mActive = mLoop; }
        if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
    }

    void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite == null || mSprite.atlas == null) return;
        foreach (UISpriteData s in mSprite.atlas.spriteList)
            if (string.IsNullOrEmpty(mPrefix) || s.name.StartsWith(mPrefix)) mSpriteNames.Add(s.name);
        mSpriteNames.Sort();
    }

    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        if (mSprite != null && mSpriteNames.Count > 0) mSprite.spriteName = mSpriteNames[0];
    }
}
