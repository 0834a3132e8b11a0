/*
 * Renders a UILabel's text with inline emotion sprites. Setting text runs CalculateExpressionPos,
 * which swaps each recognised "/" emotion key for a run of spaces as wide as one emotion. It also
 * wraps the text into lines against BASELINEWIDTH and records where each emotion sits. drawEmotion
 * then places one pooled UISprite per recorded emotion over its spaces. Awake must run first,
 * because it fetches the label and the emotion name lengths that both steps depend on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

[RequireComponent(typeof (UILabel))]
public class UIRichLabel : MonoBehaviour
{
    /// <summary>
    /// Emotions found by the last CalculateExpressionPos call, in text order; cleared at the start
    /// of each call.
    /// </summary>
    private List<EmotionData> eList = new List<EmotionData>();
    private List<string> lineList = new List<string>();
    /// <summary>
    /// Line indices holding at least one emotion, each added once per text.
    /// </summary>
    private Dictionary<int, bool> expInLine = new Dictionary<int, bool>();

    public bool IsGif = false;

    /// <summary>
    /// Hidden sprites ready for reuse; usedPool holds the ones shown for the current text.
    /// </summary>
    private Queue<UISprite> cachePool = new Queue<UISprite>();
    private Queue<UISprite> usedPool = new Queue<UISprite>();
    public class EmotionData
    {
        /// <summary>
        /// x is the printed pixel width from the start of the emotion's line; y is the zero-based
        /// line index, not pixels.
        /// </summary>
        public Vector2 pos;
        public string key;
    }

    public UIAtlas EmotionAtlas;

    /// <summary>
    /// Pixel width a line may reach before CalculateExpressionPos wraps it.
    /// </summary>
    public int BASELINEWIDTH;
    public string Text;
    private int emotionWidth;
    private int emotionHeight;

    public int EmotionWidth
    {
        get { return emotionWidth; }
        // Rebuilds the space placeholder so it spans at least the emotion width, e.g. width 24
        // with a 7-pixel space gives ceil(3.43) = 4 spaces. This measures through the label, so
        // the label must already be assigned. SpaceCharWidth is static, so every instance shares
        // the last measured value.
        set
        {
            emotionWidth = value;

            SpaceCharWidth = getTextPrintedWidth(" ");
            int placeholderCharCount = Mathf.CeilToInt((float) emotionWidth/SpaceCharWidth);
            var sb = new StringBuilder();
            for (int i = 0; i < placeholderCharCount; i++)
            {
                sb.Append(' ');
            }
            spacePlaceholder = sb.ToString();
        }
    }

    public int EmotionHeight
    {
        get { return emotionHeight; }
        set
        {
            if (emotionHeight != value)
            {
                emotionHeight = value;
            }
        }
    }

    public UILabel TextLabel
    {
        get { return label; }
    }

    private UILabel label;

    private string spacePlaceholder;
    private string mText;

    private int minEmotionNameLength;

    private int maxEmotionNameLength;

    public static float SpaceCharWidth { get; private set; }

    public string text
    {
        get
        {
            return mText;
        }
        // Order matters: positions and placeholders come first, then the label shows the wrapped
        // text, and only then are sprites placed over it.
        set
        {
            mText = value;
            this.Text = value;
            string textWithSpacePlaceholder = CalculateExpressionPos(mText);
            if (eList.Count == 0)
            {
                label.spacingY = 0;
            }
            label.text = textWithSpacePlaceholder;

            drawEmotion();
            
        }
    }

    public int EmotionOffsetY = 0;
    
    public void Reset()
    {
        cacheUsedSprite();
    }

    private void cacheUsedSprite()
    {
        while (usedPool.Count > 0)
        {
            var sprite = usedPool.Dequeue();
            sprite.gameObject.SetActive(false);
            cachePool.Enqueue(sprite);
        }
    }

    /// <summary>
    /// Returns null when the pool is empty; drawEmotion then creates a new sprite.
    /// </summary>
    private UISprite getFromCachePool()
    {
        UISprite sprite = null;
        if (cachePool.Count > 0)
        {
            sprite = cachePool.Dequeue();
            sprite.gameObject.SetActive(true);
        }
        return sprite;
    }

    private void OnValidate()
    {
    }

    /// <summary>
    /// The label is fetched first because the EmotionWidth setter measures text through it.
    /// </summary>
    private void Init()
    {
        label = GetComponent<UILabel>();

        EmotionWidth = label.fontSize;
        EmotionHeight = label.fontSize;

        minEmotionNameLength = SingletonBase<BroadChatManager>.instance.MinEmotionNameLength;
        maxEmotionNameLength = SingletonBase<BroadChatManager>.instance.MaxEmotionNameLength;
    }

    void Awake()
    {
        // The emotion database is initialised before Init reads the name lengths and before any
        // key lookup.
        if (!SingletonBase<BroadChatManager>.instance.IsEmotionDatabaseInit)
        {
            SingletonBase<BroadChatManager>.instance.InitEmotionDatabase();
        }
        Init();
    }

    void Start()
    {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// Swaps the text into the label, reads printedSize.x and restores the old text, so the label's
    /// content is unchanged afterwards. Null or empty text gives 0.
    /// </summary>
    private float getTextPrintedWidth(string text)
    {
        float printWidth = 0;
        if (!string.IsNullOrEmpty(text))
        {
            string tempEx = label.text;
            label.MarkAsChanged();
            label.text = text;
            printWidth = label.printedSize.x;
            label.text = tempEx;
        }
        return printWidth;
    }

    /// <summary>
    /// Walks the text one character at a time and cuts it into lineList. An emotion key is replaced
    /// in place by spacePlaceholder. A '\n' closes the current line, and any character that pushes
    /// the measured line past BASELINEWIDTH starts a new line. The lines are then joined with '\n'.
    /// </summary>
    protected string CalculateExpressionPos(string text)
    {
        eList.Clear();
        expInLine.Clear();
        lineList.Clear();

        int curLine = 0;
        float curPosX = 0;
        int lastWrappedPos = 0;
        string wrappedText = string.Empty;
        int textLength = text.Length;
        //查找表情
        for (int i = 0; i < textLength; i++)
        {
            if (text[i] == '/')
            {
                bool isExpInDb = false;
                string expression = string.Empty;
                int exprLength = minEmotionNameLength;
                // Tries lengths from shortest to longest, so the shortest matching key wins.
                for (; exprLength <= maxEmotionNameLength && (i + exprLength) <= textLength; exprLength++)
                {
                    expression = text.Substring(i, exprLength);
                    if (SingletonBase<BroadChatManager>.instance.IsVipEmotionSpriteExist(expression))
                    {
                        isExpInDb = true;
                        break;
                    }
                }
                if (isExpInDb)
                {
                    //找到换行前的文字
                    //生成表情
                    var e = new EmotionData();
                    // text is rebuilt here, so textLength is refreshed to keep the loop bound and
                    // later substrings in range.
                    text = text.Remove(i, exprLength);
                    text = text.Insert(i, spacePlaceholder);
                    textLength = text.Length;
                    string s = text.Substring(lastWrappedPos, i - lastWrappedPos);
                    curPosX = getTextPrintedWidth(s);

                    float newPosX = 0;
                    // With BASELINEWIDTH 200 and EmotionWidth 24, a line already 180 wide exceeds
                    // 176, so the emotion moves to x = 0 on the next line.
                    if ((curPosX > BASELINEWIDTH - EmotionWidth))
                    {
                        wrappedText = text.Substring(lastWrappedPos, i - lastWrappedPos);
                        lineList.Add(wrappedText);
                        newPosX = 0;
                        curLine++;
                        lastWrappedPos = i;
                        e.pos.x = newPosX;
                        e.pos.y = curLine;
                        e.key = expression;
                    }
                    else
                    {
                        newPosX = curPosX;
                        e.pos.x = newPosX;
                        e.pos.y = curLine;
                        e.key = expression;
                    }
                    eList.Add(e);

                    if (!expInLine.ContainsKey(curLine))
                        expInLine.Add(curLine, true);
                    // Together with the loop's own increment, this skips the whole placeholder so
                    // its spaces are never measured as ordinary characters.
                    i += spacePlaceholder.Length - 1;
                }
            }
            else if (text[i] == '\n')
            {
                wrappedText = text.Substring(lastWrappedPos, i - lastWrappedPos);
                lineList.Add(wrappedText);
                // The '\n' itself is left out of the next line; the final join puts line breaks
                // back.
                lastWrappedPos = i + 1;
                curLine++;
            }
            else
            {
                if (i - lastWrappedPos < 0) continue;
                string s = text.Substring(lastWrappedPos, i - lastWrappedPos + 1);
                float tempPosX = getTextPrintedWidth(s);
                // Character i does not fit, so the line ends before it and i begins the next one.
                if (tempPosX > BASELINEWIDTH)
                {
                    wrappedText = text.Substring(lastWrappedPos, i - lastWrappedPos);
                    lineList.Add(wrappedText);
                    lastWrappedPos = i;

                    curLine++;
                }
            }
        }

        // Adds the tail after the last break, or the whole text if nothing wrapped.
        if (lastWrappedPos < text.Length)
        {
            wrappedText = text.Substring(lastWrappedPos, text.Length - lastWrappedPos);
            lineList.Add(wrappedText);
        }

        var sb = new StringBuilder();
        for (int i = 0, n = lineList.Count; i < n; i++)
        {
            sb.Append(lineList[i]);
            if (i < n - 1)
            {
                sb.Append('\n');
            }
        }
        return sb.ToString();
    }

    private void drawEmotion()
    {
        cacheUsedSprite();
        for (int i = 0; i < eList.Count; i++)
        {
            var em = eList[i];
            if (string.IsNullOrEmpty(SingletonBase<BroadChatManager>.instance.GetVipEmotionSpriteName(em.key)))
            {
                continue;
            }
            UISprite sprite = getFromCachePool();
            if (sprite == null)
            {
               sprite = createSprite();
            }
            usedPool.Enqueue(sprite);
            sprite.name = "sprite" + i + "_line" + em.pos.y;
            int frontYoffset = label.fontSize + label.spacingY;
            sprite.transform.localPosition = new Vector3(em.pos.x, EmotionOffsetY + em.pos.y * -frontYoffset, 0);
            sprite.spriteName = SingletonBase<BroadChatManager>.instance.GetVipEmotionSpriteName(em.key);
        }
    }

    /// <summary>
    /// The top-left pivot makes localPosition the sprite's top-left corner. Size is fixed at
    /// creation, so reused sprites keep the width and height they were created with.
    /// </summary>
    UISprite createSprite()
    {
        GameObject obj = NGUITools.AddChild(gameObject);
        UISprite sprite = obj.AddComponent<UISprite>();
        sprite.pivot = UIWidget.Pivot.TopLeft;
        sprite.atlas = EmotionAtlas;
        sprite.width = EmotionWidth;
        sprite.height = EmotionHeight;
        return sprite;
    }
}
