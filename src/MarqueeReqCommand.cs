/*
 * Requests a page of home-page broadcasts for this game, taking the start index and page size from
 * the event's MarqueeData. The request goes through unmanaged memory that is freed after the call.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class MarqueeReqCommand : EventCommand
{
    public override void Execute()
    {
        MarqueeData marqueeData = (MarqueeData)evt.data;

        RenviNor.U2TMsgHomePageBroadcastList msg = new RenviNor.U2TMsgHomePageBroadcastList();
        msg.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_BROADCASTLIST;
        msg.iGameID = GameDefine.GameId;
        msg.iStartIndex = marqueeData.iStartIndex;
        msg.iShowTypeNum = marqueeData.iStepNum;

        // The 32-byte transparent field holds the picture target as a 4-byte int at its start, in
        // the machine's byte order; the remaining bytes stay zero.
        msg.szTransparent = new Byte[32];
        byte[] type = BitConverter.GetBytes((int)RenviNor.BroadcastPosTarget.BP_GAME_PIC);
        Buffer.BlockCopy(type, 0, msg.szTransparent, 0, type.Length);
        var msgSize = Marshal.SizeOf(msg);
        var ptr = Marshal.AllocHGlobal(msgSize);
        Log.Info("MarqueeReqCommand startindex-----------:"+marqueeData.iStartIndex+", stepnum:"+marqueeData.iStepNum);
        Marshal.StructureToPtr(msg, ptr, false);
        int result = TSDKService.OnTSDKMessage(msgSize, ptr);

        Marshal.FreeHGlobal(ptr);
    }
}
