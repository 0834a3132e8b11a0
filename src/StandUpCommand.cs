/*
 * Sends a stand-up request the same way as sit-down. A U2TMsgGameMessage carrying U2T_STAND_UP is
 * copied to unmanaged memory and passed to OnTSDKMessage, and the buffer is freed once the call
 * returns.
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

public class StandUpCommand : EventCommand
{
    public override void Execute()
    {
        SendRoomStandUpRequest();
    }

    private void SendRoomStandUpRequest()
    {
        U2TMsgGameMessage gameMessage = new U2TMsgGameMessage();
        gameMessage.cmdId = (int)ECmdIDU2T.U2T_STAND_UP;
        int msgLength = Marshal.SizeOf(gameMessage);
        IntPtr ptr = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(gameMessage, ptr, false);
        int ret = TSDKService.OnTSDKMessage(msgLength, ptr);
        Marshal.FreeHGlobal(ptr);

        Log.Debug("SendRoomStandUpRequest:SendRoomSitDownRequest"); 
    }
}
