/*
 * Base for the message box shown through the notification manager under the name UIMessageBox,
 * with at most one box held in the static m_instance. CreateBox adds the box and records its
 * callback, and Destroy removes it and clears m_instance. The confirm, cancel and close handlers
 * first destroy the box and then report the pressed button to the callback.
 */
using UnityEngine;
public class BaseBox : NotificationBase
{

    /// <summary>
    /// Shared by every box; CreateBox refuses to create while it is set, and DestroyInstance clears
    /// it.
    /// </summary>
    public static MessageBox m_instance = null;
    protected EnumBoxType BoxType = EnumBoxType.OK;
    protected GameObject m_prefab = null;
    protected onBoxResultDele m_boxCallback = null ;

    public BaseBox(onBoxResultDele boxCallback = null)
    {
    	m_boxCallback = boxCallback;
    }

    public override string NotificationName { get { return "UIMessageBox"; } }

    #region property define
    /// <summary>
    /// The button handlers in this class do not read the bool the callback returns.
    /// </summary>
    public delegate bool onBoxResultDele(EnumButtonClick result);

    public enum EnumBoxType : int
    {
        OK = 0,
        OKCancel = 1,
        OKCancelTwo = 2,
        OKCancelAndNoneClose = 3,
        Tip = 4,
        Ring = 5,
        BoxRing = 6,
    }  ///<box 类型

    /// <summary>
    /// Ok, YES, Yes, eLeftButton and Left_CLike all equal OK (0), and EXIT_BTN equals Cancel (1),
    /// so a switch can only tell OK, Cancel and Close apart.
    /// </summary>
    public enum EnumButtonClick : int
    {
        OK = 0,
        Cancel = 1,
        Close = 2,
        Ok = OK,
        YES = OK,
        Yes = OK,
        eLeftButton = OK,
        Left_CLike = OK,
        EXIT_BTN = Cancel
    }  ///<box按钮类型

    /// <summary>
    /// <label 选择状态//文本 或者 sprite 状态
    /// </summary>
    public enum OnLabelChooseState : int
    {
        TextLabel = 0,
        TextSprite = 1
    }
    #endregion

    #region 初始化界面
    public override void OnEscapeKeyBack()
    { }

    //box 静态 方法
    public static MessageBox CreateBox(onBoxResultDele boxCallback , bool isTrue = false)
    {
        // With isTrue false, any open box is destroyed first and the new one replaces it. With
        // isTrue true, an open box is kept and the call returns null.
        if (isTrue == false)
        {
            Destroy();      //销毁静态变量
        }
        
        if (m_instance != null)    // 断开
        {
            return null;
        }
        
        m_instance = NotificationManager.Instance.Add("UIMessageBox") as MessageBox;
        m_instance.m_boxCallback = boxCallback;
        m_instance.m_prefab = m_instance.gameObject;
        return m_instance;
    }

    /// <summary>
    /// 当显示的时候调用
    /// </summary>
    public override void OnShow()
    {
        base.OnShow();
    }

    /// <summary>
    /// 当隐藏的时候调用
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// 给外界调用去销毁box界面
    /// </summary>
    public static void Destroy()
    {
        if (m_instance != null)
        {
            m_instance.DestroyInstance();
        }
    }

    /// <summary>
    /// 销毁box界面
    /// </summary>
    void DestroyInstance()
    {
        // Removes the box by its notification name and clears the static slot so a later CreateBox
        // can succeed.
        if (m_instance != null)
        {
            NotificationManager.Instance.Remove(NotificationName, false);
            m_instance = null;
        }
    }
    #endregion



    /// <summary>
    /// 确定按键点击回调
    /// </summary>
    public void confirm(GameObject button)
    {
        // The box is removed before the callback runs, so the callback can open a new box without
        // CreateBox refusing it.
        Destroy();
        if (m_boxCallback != null)
        {
            m_boxCallback.Invoke(EnumButtonClick.OK);
        }
    }

    /// <summary>
    /// 取消按键点击回调
    /// </summary>
    public void cancel(GameObject button)
    { 
        Destroy();
        if (m_boxCallback != null)
        {
            m_boxCallback.Invoke(EnumButtonClick.Cancel);
        }
    }

     /// <summary>
    /// 关闭按键点击回调
    /// </summary>
    public void close()
    {
        Destroy();
        if (m_boxCallback != null)
        {
            m_boxCallback.Invoke(EnumButtonClick.Close);
        }
    }
}
