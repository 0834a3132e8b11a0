/*
 * Sends a quick enter game message (command 80) with a fixed scene ID to the native SDK layer. No
 * event data is read, and the unmanaged copy is freed once OnTSDKMessage returns.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// 进入房间通知
/// </summary>
public class FetchEnterPrivateRoomCommand : EventCommand
{
    public override void Execute()
    {
        //发送创建预约房间进入房间命令        
        U2TMsgQuickEnterGame para = new U2TMsgQuickEnterGame();
        para.cmdId = 80;
        para.sceneId = 13369;
        //发消息到底层 测试成功
        int size = Marshal.SizeOf(para);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(para, ptr, false);
        int ret = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
