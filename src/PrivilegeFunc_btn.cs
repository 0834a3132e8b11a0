/*
 * Toggles a menu panel from a button and closes it again when the user clicks elsewhere. OnClick
 * flips the open flag and sets click to 1 or 2, and Update then shows or hides m_Panel4 from those
 * two values on every frame.
 */
using UnityEngine;

public class PrivilegeFunc_btn : MonoBehaviour {
	public UIPanel m_Panel4;
    /// <summary>
    /// 功能按钮.
    /// </summary>
	GameObject FuncBtn;
	public GameObject refer;
	int index;
	int lastIndex;
	/// <summary>
	/// bo and click are static, so every instance of this script shares one open state.
	/// </summary>
	public static bool bo ;
	/// <summary>
	/// 用于判断点击。
	/// </summary>
	public static int  click;
	private float ClickTime;

	private float framesPerSecond = 60.0f;
	void Start () 
	{	

		bo = false; 
		FuncBtn=this.gameObject;
    }
    /// <summary>
    /// 菜单的显示和隐藏.
    /// </summary>
	public void OnClick()
	{
				
        bo = !bo;//取当前状态和刚刚点击之前的 是开启就是关闭。是关闭就是开启。
		if(bo)
		{
			m_Panel4.gameObject.SetActive(true);
            click = 1 ;
		}
		if(!bo)
		{
            click = 2 ;
		}
		ClickTime=Time.time;
	}
	private void delay()
	{

	}

	private void set()
	{
    FuncBtn.GetComponent<Animator>().SetBool("New Bool", false);
	}
	void Update () 
	{
	    
		if(bo )
		{
			if( click == 1 )
			{
				m_Panel4.active =true;
			}
			// A left press closes the menu unless the selected object is named Bg_Sprite or QQVIP
			// or is a direct child of Bg_Sprite; when nothing is selected, the menu stays open.
			if( Input.GetMouseButtonDown(0) )
			{
				if( UICamera.selectedObject != null&& UICamera.selectedObject.name != "Bg_Sprite" 
                    && UICamera.selectedObject.name != "QQVIP"  )
				{
                    

                    if (UICamera.selectedObject.transform.parent == null || UICamera.selectedObject.transform.parent.name != "Bg_Sprite")
					{
                        bo = false;
                        click = 2;
					}
                    
				}
			}
		
		}
		if(!bo)
		{//代表关闭
			if( click == 2)
			{
				m_Panel4.active =false;
			}
            

		}
		   
	}
}
