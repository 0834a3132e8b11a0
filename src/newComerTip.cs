/*
 * Runs the newcomer tip panel. It is a three-page scroll view whose scroll bar value, from 0 to 1,
 * picks which of three page indicators uses the "learntuoyuan1" sprite. Releasing the mouse on an
 * indicator jumps forward a page. The start button on the last page closes the panel; on Android
 * and iPhone it first calls XmlSetting.SetNewComerTip(false, true).
 */
using UnityEngine;

public class newComerTip : MonoBehaviour
{
    GameObject startExperience;
    public UIScrollBar scrollBar;
    public XmlSetting setXml;
    bool isMove;
    UISprite Sprite1;
    UISprite Sprite2;
    UISprite Sprite3;

    void OnDrag(Vector2 delta)
    {
        if (delta.x != 0 || delta.y != 0)
            isMove = true;
    }

    // Use this for initialization
    void Start()
    {
        setXml = XmlSetting.GetInstance();
        startExperience = transform.Find("Bg/Scroll View/Grid/Sprite3/Sprite").gameObject;
        // The start button's click runs close, which destroys the whole panel.
        EventDelegate.Add(startExperience.GetComponent<UIButton>().onClick, close);

        Sprite1 = transform.Find("Bg/Panel/Sprite1").GetComponent<UISprite>();
        Sprite2 = transform.Find("Bg/Panel/Sprite2").GetComponent<UISprite>();
        Sprite3 = transform.Find("Bg/Panel/Sprite3").GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {
        // The indicators refresh every fifth frame only. GetMouseButtonUp is true only on the
        // release frame, so the release is checked on every frame.
        if (Time.frameCount % 5 == 0)
        {
            // Below 0.4 marks page one, 0.4 up to 0.9 marks page two, and 0.9 or more marks page
            // three. For example, 0.5 marks the second indicator, and a negative value matches no
            // branch and leaves the indicators as they were.
            if (scrollBar.value >= 0 && scrollBar.value < 0.4f)
            {
                Sprite1.spriteName = "learntuoyuan1";
                Sprite2.spriteName = "learntuoyuan2";
                Sprite3.spriteName = "learntuoyuan2";
            }
            else if (scrollBar.value >= 0.4f && scrollBar.value < 0.9f)
            {
                Sprite1.spriteName = "learntuoyuan2";
                Sprite2.spriteName = "learntuoyuan1";
                Sprite3.spriteName = "learntuoyuan2";

            }
            else if (scrollBar.value >= 0.9f)
            {
                Sprite1.spriteName = "learntuoyuan2";
                Sprite2.spriteName = "learntuoyuan2";
                Sprite3.spriteName = "learntuoyuan1";
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            // Releasing on Sprite1 moves to page two at 0.49796578. Releasing on Sprite2 once at
            // or past page two moves to page three at 0.9959317. The value on an earlier page
            // stays unchanged.
            if (UICamera.selectedObject.name == "Sprite1" && scrollBar.value >= 0)
            {
                scrollBar.value = 0.49796578f;
            }
            else if (UICamera.selectedObject.name == "Sprite2" && scrollBar.value >= 0.49796578f)
            {
                scrollBar.value = 0.9959317f;
            }
        }
    }

    void close()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            setXml.SetNewComerTip(false, true);
        }
        // DestroyImmediate removes the panel within this call rather than at the end of the frame.
        DestroyImmediate(gameObject);
    }
    /// <summary>
    /// Steps back one page: at or below the page-two position it goes to 0, and above 0.5 it goes
    /// to page two. A value between 0.4979658 and 0.5 matches neither branch and stays.
    /// </summary>
    void leftClick()
    {
        if (scrollBar.value <= 0.4979658f)
        {
            scrollBar.value = 0f;
        }
        else if (scrollBar.value <= 1 && scrollBar.value > 0.500000000f)
        {
            scrollBar.value = 0.4979658f;
        }
    }
    /// <summary>
    /// Steps forward one page: up to 0.49 it goes to page two, and up to 0.9959317 it goes to page
    /// three. A value of exactly 0.49 takes the first branch, and anything above 0.9959317 stays.
    /// </summary>
    void rightClick()
    {
        if (scrollBar.value >= 0f && scrollBar.value <= 0.49F)
        {
            scrollBar.value = 0.4979658f;
        }
        else if (scrollBar.value >= 0.49F && scrollBar.value <= 0.9959317f)
        {
            scrollBar.value = 0.9959317f;
        }
    }
}
