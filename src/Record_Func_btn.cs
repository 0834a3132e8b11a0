/*
 * Each click toggles the visibility of the m_Panel4 panel, keeping the state in static fields that
 * are readable without an instance; Start prepares a quarter-second rotation tween that starts
 * disabled.
 */
using UnityEngine;
public class Record_Func_btn : MonoBehaviour
{
    public static Record_Func_btn Instance;
    public UIPanel m_Panel4;
    GameObject FuncBtn;
    int index;
    int lastIndex;
    public static bool bo;
    public static int click;
    float ClickTime;
    void Start()
    {
        // Instance holds the most recently started copy of this component.
        Instance = this;
        bo = false;
        FuncBtn = this.gameObject;
        FuncBtn.AddComponent<TweenRotation>();
        FuncBtn.GetComponent<TweenRotation>().duration = 0.25f;
        FuncBtn.GetComponent<TweenRotation>().enabled = false;
    }

    public void OnClick()
    {
        // The first click sets bo true and click to 1 and shows the panel; the second click sets
        // click to 2 and hides it.
        bo = !bo;
        if (bo==true)
        {
            click = 1;
            m_Panel4.gameObject.SetActive(true);
        }
        else
        {
            click = 2;
            m_Panel4.gameObject.SetActive(false);
        }
        ClickTime = Time.time;
    }
    float framesPerSecond = 50.0f;
    void delay() {
		
	}
    void Update()
    {

       


    }
    
  
}
