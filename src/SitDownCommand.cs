/*
 * Sends a sit-down request. A T2UMsgSitDownMessage carrying the U2T_SIT_DOWN command ID is copied
 * into unmanaged memory, and its size and pointer go to TSDKService.OnTSDKMessage.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using RenviNor;
using sellalia;
using System;
using System.Runtime.InteropServices;

public class SitDownCommand : EventCommand
{
    public override void Execute()
    {
        SendRoomSitDownRequest();
    }


    private void SendRoomSitDownRequest()
    {
        T2UMsgSitDownMessage tSitDownMessage = new T2UMsgSitDownMessage();
        tSitDownMessage.cmdId = (int)ECmdIDU2T.U2T_SIT_DOWN;
        int msgLength = Marshal.SizeOf(tSitDownMessage);
        IntPtr ptr = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(tSitDownMessage, ptr, false);
        int ret = TSDKService.OnTSDKMessage(msgLength, ptr);
        // The unmanaged buffer is freed right after the call returns, so the pointer is valid only
        // during OnTSDKMessage.
        Marshal.FreeHGlobal(ptr);

        Log.Debug("RoomSitDownCommand:SendRoomSitDownRequest");
    }
}
