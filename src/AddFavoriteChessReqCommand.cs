/*
 * Builds an add-to-favorites request from the event's U2TMsgAddFavoriteChessReq, copies it into
 * unmanaged memory and passes it to TSDKService.OnTSDKMessage, freeing that memory once the call
 * returns.
 */
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using UnityEngine;

public class AddFavoriteChessReqCommand : EventCommand
{
    public override void Execute()
    {
        U2TMsgAddFavoriteChessReq pAddInfo = (U2TMsgAddFavoriteChessReq) evt.data;

        RenviNor.U2TMsgAddFavoriteChess stChess = new RenviNor.U2TMsgAddFavoriteChess();
        stChess.cmdId = (int) NECmd.NEC_CMDID_QBW2U_REQ_ADD_FAVORITE_CHESS;

        stChess.ullChessID = pAddInfo.ullChessID;
        stChess.iChessTime = pAddInfo.iChessTime;
        pAddInfo.szChessLabel = "Text";
        // The label is sent as a fixed 16-byte ASCII buffer. BlockCopy throws if the encoded label
        // is longer than that, and any unused bytes stay zero.
        stChess.szChessLabel = new byte[16];
        byte[] byteChessLabel = System.Text.Encoding.ASCII.GetBytes(pAddInfo.szChessLabel);
        System.Buffer.BlockCopy(byteChessLabel, 0, stChess.szChessLabel, 0, byteChessLabel.Length);
    
        // The length field carries the full buffer size, 16, not the count of bytes copied.
        stChess.iChessLabelLen = stChess.szChessLabel.Length;
    
        var size = Marshal.SizeOf(stChess);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(stChess, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
