/*
 * Builds a leave-broadcast message from the show key, copies it into unmanaged memory and hands
 * the pointer and size to the SDK.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

/// <summary>
/// Leaves the live show in evt.data (LiveShowKey): the SDK stops sending its frames
/// (U2TMsgLeaveBroadcastPara, cmdId 255).
/// </summary>
public class LiveRoomLeaveReqCommand : EventCommand
{
    public override void Execute()
    {
        LiveShowKey key = (LiveShowKey)evt.data;
        RenviNor.U2TMsgLeaveBroadcastPara msg = new RenviNor.U2TMsgLeaveBroadcastPara();
        msg.cmdId = (int)RenviNor.UnityToTSDK.LeaveBroadcast;
        msg.szTransparent = new byte[32];
        msg.stShowKey.iGameID = key.iGameID;
        msg.stShowKey.iShowID = key.iShowID;
        msg.stShowKey.iShowType = key.iShowType;
        Log.Info("LiveRoomLeaveReqCommand iGameID: " + key.iGameID + " ShowID: " + key.iShowID + " ShowType: " + key.iShowType);

        // Marshal.SizeOf gives the struct's unmanaged size, which the SDK receives along with the
        // pointer.
        int iLen = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(iLen);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(iLen, ptr);
        // The buffer is freed as soon as OnTSDKMessage returns, so the pointer is valid only
        // during that call.
        Marshal.FreeHGlobal(ptr);
    }
}
