/*
 * Shows the logout confirmation panel and acts on its buttons. OnShowUserExit asks
 * NotificationManager for the panel named "UserExitPanel". OnInit caches the two buttons, hooks
 * their clicks and picks the prompt from the current login type. Cancel and the Escape key only
 * close the panel; confirm closes it and then calls LoginView.LogOut. The private helpers marshal
 * native messages for TSDKService.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using System.Text;

public class UserExitView :EventViewNotificationBase   {
    UIButton cancelButton;
    UIButton confirmButton;

    public UserExitView()
    {

    }

    /// <summary>
    /// Key used by Remove; it must match the name passed to NotificationManager.Add in
    /// OnShowUserExit.
    /// </summary>
    public override string NotificationName
    {
        get
        {
            return "UserExitPanel";
        }
    }

    public override void OnEscapeKeyBack()
    {
        OnCancelButtonClick();
    }

    public override void OnInit()
    {
        base.OnInit();
        cancelButton = transform.FindChild("Bg/CancelButton").GetComponent<UIButton>();
        confirmButton = transform.FindChild("Bg/ConfirmButton").GetComponent<UIButton>();
        cancelButton.transform.Find("Sprite").GetComponent<UISprite>().MakePixelPerfect();
        confirmButton.transform.Find("Sprite").GetComponent<UISprite>().MakePixelPerfect();
        EventDelegate.Add(cancelButton.onClick, OnCancelButtonClick);
        EventDelegate.Add(confirmButton.onClick, OnConfirmButtonClick);
        UILabel label = transform.FindChild("Bg/Label").GetComponent<UILabel>();
        // Guest and OpenUdid logins share one prompt; any other login type keeps the label's
        // existing text.
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest||PlayerLoginDataMgr.GetInstance().GetLoginType()==LoginType.LoginByOpenUdid)
        {
            label.text = "是否注销当前账号?";
        }
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
        {
            label.text = "确定退出QQ登录吗?";
        }
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
        {
            label.text = "确定退出微信登录吗?";
        }
    }

    public static void OnShowUserExit()
    {
        UserExitView userExit = NotificationManager.Instance.Add("UserExitPanel") as UserExitView;
    }

    private void OnCancelButtonClick()
    {
        NotificationManager.Instance.Remove(this.NotificationName, false);
    }

    private void OnConfirmButtonClick()
    {
        NotificationManager.Instance.Remove(this.NotificationName, false);
        LoginView.Instance.LogOut();
    }

    private void OnUserExitEvent()
    {
        RenviNor.U2TMsgCommon mc;
        mc.cmdId = 3;  //退出帐号
        int msgLength = Marshal.SizeOf(mc);
        IntPtr pBlock = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(mc, pBlock, false);
        int iRet = TSDKService.OnTSDKMessage(msgLength, pBlock);
        Marshal.FreeHGlobal(pBlock);
    }

    /// <summary>
    /// Sends a TSS message with cmdId 330, operation type 2 and data length 0. The 1024-byte buffer
    /// holds only the ASCII byte for "0" at its start, and the unmanaged copy is freed right after
    /// OnTSDKMessage returns.
    /// </summary>
    private void OnTSSExit()
    {
        Log.Info("HallUIControl.OnTSSExit");
        RenviNor.U2TMsgSendSafeSDK mc;
        mc.cmdId = 330;
        mc.iOperationType = 2;
        mc.tssDataLen = 0;
        mc.szTssDataBuffer = new Byte[1024];
        Byte[] bNumber = System.Text.Encoding.ASCII.GetBytes("0");
        System.Buffer.BlockCopy(bNumber, 0, mc.szTssDataBuffer, 0, bNumber.Length);
        Log.Info("TSDKServer.DoSendDataToSvr length:" + 0);
        int msgLength = Marshal.SizeOf(mc);
        IntPtr pBlock = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(mc, pBlock, false);
        int iRet = TSDKService.OnTSDKMessage(msgLength, pBlock);
        Marshal.FreeHGlobal(pBlock);
    }
}
