/*
 * Confirmation box registered with the notification manager as ClientExeBox. OnShowGameUI adds the
 * box, stores the callback and writes the message text. OnInit finds the child buttons by path,
 * binds them, and shows either the single confirm button or the confirm and cancel pair depending
 * on BoxType. A click reports OK or Cancel to the callback and then removes the box through the
 * manager.
 */
using UnityEngine;
using System.Collections.Generic;
public class ClientExeBox : NotificationBase
{
    public onBoxResultDele m_boxCallback;
    #region 初始化变量

    //声明变量
    private EnumBoxType BoxType = EnumBoxType.OK;
    private UILabel InfoLabel;
    private UIButton ConfirmBtn;
    private UIButton D_CancelBtn;
    private UIButton D_ConfirmBtn;
    private GameObject ConfirmObj;
    private GameObject DoubleConfirmObj;
    #endregion


    //notification 返回字符串
    public override string NotificationName { get { return "ClientExeBox"; } }

    
    //box界面键位事件
    public override void OnEscapeKeyBack()
    {
    }

    #region box 界面的初始化
    public override void OnInit()
    {
        base.OnInit();
        // These child paths must match the prefab; if a child is missing, Find returns null and
        // the following GetComponent call throws.
        InfoLabel = transform.Find("Bg/Info_Text").GetComponent<UILabel>();
        ConfirmObj = transform.Find("Bg/Confirm_Btn").gameObject;
        DoubleConfirmObj = transform.Find("Bg/Double_Btn").gameObject;
        ConfirmBtn = ConfirmObj.GetComponent<UIButton>();
        D_CancelBtn = transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
        D_ConfirmBtn = transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();

        // Handlers are bound by method name, so renaming OnConfirmBtnClick or OnCanceBtnClick
        // breaks these bindings without a compile error.
        EventDelegate confirmEvent = new EventDelegate(this, "OnConfirmBtnClick");
        EventDelegate cancelEvent = new EventDelegate(this, "OnCanceBtnClick");
        ConfirmBtn.onClick.Add(confirmEvent);
        D_ConfirmBtn.onClick.Add(confirmEvent);
        D_CancelBtn.onClick.Add(cancelEvent);

        // Only OK shows the single button; OKCancel and Ring show the two-button group.
        if (this != null && BoxType == EnumBoxType.OK)
        {
            DoubleConfirmObj.SetActive(false);
            ConfirmObj.SetActive(true);
        }
        else
        {
            ConfirmObj.SetActive(false);
            DoubleConfirmObj.SetActive(true);
        }
    }
    #endregion

    #region 点击按键banding回调方法绑定

    /// <summary>
    /// 确认的方法
    /// </summary>
    private void OnConfirmBtnClick()
    {
        // The callback runs while the box is still registered, removal follows, and the callback's
        // return value is not used.
        if (m_boxCallback != null)
        {
            m_boxCallback(EnumButtonClick.OK);
        }
        DestroyLogOut();
    }

    /// <summary>
    /// 取消的方法
    /// </summary>
    private void OnCanceBtnClick()
    {
        if (m_boxCallback != null)
        {
            m_boxCallback(EnumButtonClick.Cancel);
        }
        DestroyLogOut();
    }

    /// <summary>
    /// 调用该方法可以摧毁该构建
    /// </summary>
    public void DestroyLogOut()
    {
        NotificationManager.Instance.Remove(NotificationName, false);
    }
    #endregion



    public enum EnumBoxType : int
    {
        OK = 0,
        OKCancel = 1,
        Ring = 2
    }  ///<box 类型

    public enum EnumButtonClick : int
    {
        OK = 0,
        Cancel = 1,
        /// <summary>
        /// eumOKBtn is an alias of OK, so it reports the same value.
        /// </summary>
        eumOKBtn = OK
    }  ///<box按钮类型

    public delegate bool onBoxResultDele(EnumButtonClick result);  ///<按钮点击的委托事件

    public static void OnShowGameUI(string info, onBoxResultDele boxCallback)
    {
        // Opens the box as type OK on every call; the info text is appended to a bracketed markup
        // prefix before it is written to the label.
        EnumBoxType BoxType = EnumBoxType.OK;
        string infoString = "[3b5851]";
        
        ClientExeBox instance = NotificationManager.Instance.Add("ClientExeBox") as ClientExeBox;
        instance.BoxType = BoxType;
        instance.m_boxCallback = boxCallback;
        UILabel InfoLabel = instance.transform.FindChild("Bg/Info_Text").GetComponent<UILabel>();
        InfoLabel.text = infoString + info;
        

        return;
    }
}
