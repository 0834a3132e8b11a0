/*
 * Requests the SGF record of one chess game, with the fetch-SGF flag set. The game's UInt64 ID
 * comes from the event data.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class FetchPlayerChessReqCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgFetchPlayerChess req = new RenviNor.U2TMsgFetchPlayerChess();
        req.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_FETCH_PLAYER_CHESS;

        req.dwFetchType = 0;
        req.dwFetchType |= (uint)RenviNor.EnumFetchChessFlag.E_FCF_FETCH_SGF;

        // Only the first slot of the 100-entry ChessID array is filled, so iChessIDNum tells the
        // receiver to read just one ID.
        req.iChessIDNum = 1;

        UInt64 id = (UInt64)evt.data;
        Log.Info("FetchPlayerChessReqCommand id" + id);

        req.ChessID = new UInt64[100];
        UInt64[] values = { id };
        // BlockCopy counts in bytes: one ID is 8 bytes, written at the start of ChessID, and the
        // other 99 slots stay zero.
        System.Buffer.BlockCopy(values, 0, req.ChessID, 0, values.Length * sizeof(UInt64));

        var size = Marshal.SizeOf(req);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
