using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Very basic sprite animation.
/// </summary>

[RequireComponent(typeof(UISprite))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Sprite Animation Multi Atlas")]
public class UISpriteAnimationMultiAtlas : MonoBehaviour
{
    [SerializeField][HideInInspector]
    protected UIAtlas[] mAtlases;
    [SerializeField] [HideInInspector] protected int mFPS = 30;
    [SerializeField] [HideInInspector] protected string mPrefix = string.Empty;
    [SerializeField] [HideInInspector] protected bool mLoop = true;
    [HideInInspector] [SerializeField] protected bool mActive = false;
    [SerializeField] [HideInInspector] protected bool mSnap = true;

    /// <summary>
    /// Frames sort by name only, so frames from different atlases interleave by name.
    /// </summary>
    public class SpriteFrame : IComparable<SpriteFrame>
    {
        public UIAtlas atlas;
        public string name;

        public int CompareTo(SpriteFrame other)
        {
            return name.CompareTo(other.name);
        }
    }

    protected List<SpriteFrame> mSpriteFrames = new List<SpriteFrame>();
    protected UISprite mSprite;
    protected float mDelta = 0f;
    protected int mIndex = 0;

    /// <summary>
    /// Atlases the animation frames are taken from.
    /// </summary>
    public UIAtlas[] Atlases
    {
        get { return mAtlases; }
        set { mAtlases = value; }
    }

    /// <summary>
    /// Number of frames in the animation.
    /// </summary>
    public int frames { get { return mSpriteFrames.Count; } }

    /// <summary>
    /// Animation framerate.
    /// </summary>
    public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }

    /// <summary>
    /// Set the name prefix used to filter sprites from the sprite atlas.
    /// If you want your animation to contain frames named "Idle0001", "Idle0002", "Idle0003", then your prefix should be "Idle".
    /// All sprites starting with the specified prefix will be part of the animation, and they will be sorted by their name.
    /// </summary>

    public string namePrefix
    {
        get
        {
            return mPrefix;
        }
        set
        {
            if (mPrefix != value)
            {
                mPrefix = value;
                RebuildSpriteList();
            }
        }
    }

    /// <summary>
    /// Set animation to be looping or not
    /// </summary>

    public bool loop { get { return mLoop; } set { mLoop = value; } }

    /// <summary>
    /// Returns is the animation is still playing or not
    /// </summary>

    public bool isPlaying { get { return mActive; } }

    /// <summary>
    /// Show or hide the object according to the playing state.
    /// </summary>

    protected virtual void Awake() {  gameObject.SetActive(mActive); }

    /// <summary>
    /// Rebuild the sprite list in case the Inspector values were changed.
    /// </summary>

    protected virtual void Start() { RebuildSpriteList(); }

    [HideInInspector]
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    /// <summary>
    /// Rebuild the sprite list after changing values.
    /// </summary>

    public void RebuildSpriteList()
    {
        if (mSprite == null)
            mSprite = GetComponent<UISprite>();
        mSpriteFrames.Clear();
        if (mSprite != null && mAtlases != null)
        {
            for (int i = 0, iMax = mAtlases.Length; i < iMax; i++)
            {
                // A null entry in mAtlases throws here.
                List<UISpriteData> sprites = mAtlases[i].spriteList;
                for (int j = 0, jMax = sprites.Count; j < jMax; j++)
                {
                    UISpriteData sprite = sprites[j];

                    if (string.IsNullOrEmpty(mPrefix) || sprite.name.StartsWith(mPrefix))
                    {
                        SpriteFrame sf = new SpriteFrame();
                        sf.atlas = mAtlases[i];
                        sf.name = sprite.name;
                        mSpriteFrames.Add(sf);
                    }
                }
            }
            // Order comes from the names, not from the atlas order; names that differ only by
            // atlas compare equal, and their order is not fixed.
            mSpriteFrames.Sort();            
        }
    }

    /// <summary>
    /// Advance the sprite animation process.
    /// </summary>

    protected void Update()
    {
        // A single frame never advances, and nothing plays in edit mode even with
        // ExecuteInEditMode.
        if (mActive && mSpriteFrames.Count > 1 && Application.isPlaying && mFPS > 0)
        {
            mDelta += RealTime.deltaTime;
            float rate = 1f / mFPS;

            if (rate < mDelta)
            {
                // Carries over the time past one frame so the rate stays even; at most one frame
                // advances per Update.
                mDelta = (rate > 0f) ? mDelta - rate : 0f;
                if (++mIndex >= mSpriteFrames.Count)
                {
                    mIndex = 0;
                    // At the end a non-looping run stops on index 0 without showing it, and
                    // onFinished then fires once.
                    mActive = mLoop;
                    if (!mLoop && onFinished != null)
                    {
                        EventDelegate.Execute(onFinished);
                    }
                }
                if (mActive)
                {
                    mSprite.atlas = mSpriteFrames[mIndex].atlas;
                    mSprite.spriteName = mSpriteFrames[mIndex].name;
                    if (mSnap) mSprite.MakePixelPerfect();
                }
            }
        }
    }

    /// <summary>
    /// Resume playing the animation.
    /// </summary>

    public void Play() { mActive = true; }

    /// <summary>
    /// Pause the animation.
    /// </summary>

    public void Pause() { mActive = false; }

    /// <summary>
    /// Reset the animation to the beginning.
    /// </summary>

    public virtual void ResetToBeginning()
    {
        // Restarts from the first frame even when paused before, and shows that frame at once.
        mActive = true;
        mIndex = 0;
        gameObject.SetActive(mActive);

        if (mSprite != null && mSpriteFrames.Count > 0)
        {
            mSprite.atlas = mSpriteFrames[mIndex].atlas;
            mSprite.spriteName = mSpriteFrames[mIndex].name;
            if (mSnap) mSprite.MakePixelPerfect();
        }
    }
}
