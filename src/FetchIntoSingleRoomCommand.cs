/*
 * Asks the native SDK layer to enter a date's room (command 81), taking the date ID and date
 * string from the DateInfo event data. The message is marshalled into unmanaged memory that is
 * freed after the call.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// 进入约会房间
/// </summary>
public class FetchIntoSingleRoomCommand : EventCommand
{
    public override void Execute()
    {
        //发送创建预约房间进入房间命令        
        U2TMsEnterPrivateRoomAfterCreat para = new U2TMsEnterPrivateRoomAfterCreat();
        DateInfo msg = (DateInfo)evt.data;
        para.cmdId = 81;
        // The date ID is copied using the length the DateInfo itself carries, so that length must
        // fit both msg.szDateID and the 30-byte buffer, or BlockCopy throws.
        para.nDateIDLen = msg.nDateIDLen;

        para.szDateID = new byte[30];
        Buffer.BlockCopy(msg.szDateID, 0, para.szDateID, 0, para.nDateIDLen);

        Log.Info("FetchIntoSingleRoomCommand ..." + msg.szDateStr);
        byte[] dataStrBatte = System.Text.Encoding.UTF8.GetBytes(msg.szDateStr);
        Log.Info("FetchIntoSingleRoomCommand ... dataStrLength"+dataStrBatte.Length);
        // The length is the UTF-8 byte count, not the character count. A non-ASCII character takes
        // two to four bytes, and more than 30 bytes in total makes BlockCopy throw.
        para.nDateStrLen = (short)dataStrBatte.Length;
        para.szDateStr = new byte[30];
        Log.Info("FetchIntoSingleRoomCommand ... sg.nDateStrLen" + dataStrBatte.Length);
        Buffer.BlockCopy(dataStrBatte, 0, para.szDateStr, 0, para.nDateStrLen);

        Log.Info("FetchIntoSingleRoomCommand ...(int)UnityToTSDK.ReqQueryDateInfo: 81 szDateID:"+para.szDateID + "msg.szDateStr" + para.szDateStr);
        //发消息到底层 测试成功
        int size = Marshal.SizeOf(para);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(para, ptr, false);
        int ret = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
