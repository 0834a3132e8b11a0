/*
 * Leaves the current game room in three steps. It cancels every VPTimer timer, sends a resign game
 * message, then sends the leave-room command to the native TSDK layer.
 */
using strange.extensions.command.impl;
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using ZalnoMex;

/// <summary>
///
/// 离开游戏房间
/// </summary>
public class LeaveGameRoomCommand : EventCommand
{
    public override void Execute()
    {
        Log.Info("####  Leave Game Room ######");
        ResetStates();
        SendResignRequest();
        SendLeaveRoomRequest();
    }

    private void ResetStates()
    {
        VPTimer.CancelAll();
    }

    private void SendResignRequest()
    {        
        ReqMsgTV req = new ReqMsgTV();
        // Type 6 picks the value variant returned by select, which is then cast to the resign
        // request type.
        req.iType = 6;
        TCMD_REQUEST_RESIGN resign = (TCMD_REQUEST_RESIGN)req.stValue.select(req.iType);
        TSDKSend.SendGameMessage(req, sellalia.RoomManage.getRoomInstance().GetCheckSyn());
    }

    private void SendLeaveRoomRequest()
    {

        RenviNor.U2TMsgCommon req;
        req.cmdId = (short)RenviNor.U2T_TSDKCmdId.CMD_U2T_REQ_LEAVE_ROOM;
        // The struct is marshalled to unmanaged memory the same way as other TSDK requests and
        // freed after the call returns.
        int bufLen = Marshal.SizeOf(req);
        IntPtr bufPtr = Marshal.AllocHGlobal(bufLen);
        Log.Info("TSDKService::Send leave Game Room req !");
        Marshal.StructureToPtr(req, bufPtr, false);
        int result = TSDKService.OnTSDKMessage(bufLen, bufPtr);
        Marshal.FreeHGlobal(bufPtr);
    }
}
