using strange.extensions.command.impl;
using System;
using System.Runtime.InteropServices;
using RenviNor;

/// <summary>
/// Review of the game just played: asks for the player's latest record (one title from index 0).
/// The answer comes back as OnTSDKFuPanGetCurChess (FuPanGetCurChessRspCommand), which fetches it.
/// </summary>
public class OnFuPanReqCommand : EventCommand
{
    public override void Execute()
    {
        U2TMsgQueryPlayerChess msgPoint = new U2TMsgQueryPlayerChess();
        msgPoint.cmdId = (int)UnityToTSDK.FuPanGetCurChess;
        msgPoint.dwQueryFlag = 0x00000001 | 0x00000008; //获取棋谱和题目
        msgPoint.iBeginTime = 0;
        msgPoint.iEndTime = (int)Common.DataTimeToUnixNow();
        msgPoint.iStartIndex = 0;
        msgPoint.iStepNum = 1;
        msgPoint.QueryKey = new Byte[16];
        msgPoint.iQueryKeyLen = 0;

        int size = Marshal.SizeOf(msgPoint);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
