/*
 * A menu button that toggles the shared static flag bo on each click, showing m_Panel4 when it
 * becomes true and hiding it when false. Start gives the button's first child a disabled
 * TweenRotation, which OnClick runs from 0 to 180 degrees on opening; delay runs it back, 0.35 s
 * after closing, and restores the child's sprite name. Each click also sets the Animator bool "New
 * Bool", and set clears it 0.5 s later. Update closes the menu on a press elsewhere, using the
 * same steps as a closing click.
 */
using UnityEngine;

public class Func_btn : MonoBehaviour
{
    public UIPanel m_Panel4;
    GameObject FuncBtn;
    public GameObject refer;
    int index;
    int lastIndex;
    /// <summary>
    /// Static, so every Func_btn instance shares bo (menu open) and click (1 after opening, 2 after
    /// closing, 0 after Reset).
    /// </summary>
    public static bool bo;
    public static int click;
    float ClickTime;
    public string FuncBtnChildSpriteName = "firstFuncBtn";//FuncBtn的孩子的SpriteName，修改这个可以修改FuncBtn孩子转向的时候到哪个spriteName停止；
    float framesPerSecond = 60;
    // Use this for initialization
    void Start()
    {
        bo = false;
        FuncBtn = this.gameObject;
        // Start must run before any click, because it assigns FuncBtn and adds the tween that
        // OnClick and delay look up. The button needs at least one child or GetChild(0) throws.
        FuncBtn.transform.GetChild(0).gameObject.AddComponent<TweenRotation>();
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().duration = 0.25f;
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().enabled = false;
    }

    public void OnClick()
    {
        FuncBtn.GetComponent<Animator>().SetBool("New Bool", true);
        // The Animator bool stays true for only 0.5 s, so every click pulses it once.
        Invoke("set", 0.5f);
        bo = !bo;
        if (bo)
        {
            m_Panel4.gameObject.SetActive(true);
            click = 1;
            FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().enabled = true;
            FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 0);
            FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, 180);
            FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().ResetToBeginning();
        }
        if (!bo)
        {
            click = 2;
            // The panel hides at once, but the reverse rotation starts only after 0.35 s.
            Invoke("delay", 0.35f);
            m_Panel4.gameObject.SetActive(false);

        }
        ClickTime = Time.time;
    }

    void delay()
    {
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().enabled = true;
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().from = new Vector3(0, 0, 180);
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().to = new Vector3(0, 0, 0);
        FuncBtn.transform.GetChild(0).gameObject.GetComponent<TweenRotation>().ResetToBeginning();
        FuncBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = FuncBtnChildSpriteName;
    }

    void set()
    {
        FuncBtn.GetComponent<Animator>().SetBool("New Bool", false);
    }

    void Update()
    {
        // While the menu is open, the panel is re-activated every frame, so anything else that
        // hides it is undone until bo turns false.
        if (bo && click == 1)
        {
            m_Panel4.active = true;
        }
        // A press on anything other than Bg_Sprite, its direct children or bn_func_bottom closes
        // the menu.
        if (bo && Input.GetMouseButtonDown(0) && null != UICamera.selectedObject && UICamera.selectedObject.name != "Bg_Sprite" && UICamera.selectedObject.name != "bn_func_bottom")
        {
            if (UICamera.selectedObject.transform.parent == null || UICamera.selectedObject.transform.parent.name != "Bg_Sprite")
            {
                // Closes the same way as the closing branch of OnClick, but without the Animator
                // pulse.
                bo = false;
                click = 2;
                Invoke("delay", 0.35f);
                m_Panel4.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Clears click and index and hides the panel, but leaves bo and the child's rotation
    /// unchanged.
    /// </summary>
    public void Reset()
    {
        click = 0;
        index = 0;
        m_Panel4.gameObject.SetActive(false);
    }
}
