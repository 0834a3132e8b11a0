/*
 * Sends a cancel-favorite request whose only payload is the chess ID from the event data, which
 * must be a boxed UInt64. The struct is marshalled into unmanaged memory, which is freed after
 * OnTSDKMessage returns.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class CancelFavoriteChessReqCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgCancelFavoriteChess req = new RenviNor.U2TMsgCancelFavoriteChess();
        req.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_CANCLE_FAVORITE_CHESS;

        req.ullChessID = (UInt64)evt.data;

        var size = Marshal.SizeOf(req);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
