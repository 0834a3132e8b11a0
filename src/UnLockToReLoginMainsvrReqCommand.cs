using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;
using UnityEngine;
using strange.extensions.dispatcher.api;

public class UnLockToReLoginMainsvrReqCommand : EventCommand
{
    public override void Execute()
    {
        // 解锁棋盘
        if (evt != null && evt.data != null)
        {
            // Board size is set only when the event carries data, and that data must be a boxed
            // int or the cast throws.
            SingletonBase<AppData>.instance.SetBoardSize((int)evt.data);
        }

        //Sending the Relink login request message to TSDK lib
        U2TMsgCommon msg;
        // The request carries nothing but its command ID.
        msg.cmdId = (int)HallMessageCmdType.U2T_MSG_UNLOCK_TO_RELOGIN_MAINSERVER;
        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);

        int rst = TSDKService.OnTSDKMessage(size, ptr);
        //Just sending the message Syccess or Fail. The response will be handled by the TSDK lib.
        Marshal.FreeHGlobal(ptr);
    }
}
