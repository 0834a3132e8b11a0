using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;
using UnityEngine;

public class QueryFavoriteChessReqCommand: EventCommand
{
    public override void Execute()
    {
        StViewQueryChess viewPoint = (StViewQueryChess)evt.data;
        U2TMsgQueryFavoriteChess msgPoint = new U2TMsgQueryFavoriteChess();
        msgPoint.cmdId = (int)HallMessageCmdType.U2T_MSG_QUERY_FAVORITE_CHESS;
        msgPoint.dwFetchType = 0;
        // With both bits set, dwFetchType is 0x9: records plus titles.
        msgPoint.dwFetchType |= 0x00000001;  //获取棋谱
        msgPoint.dwFetchType |= 0x00000008; //是否获取题目// 这里必须获取传过来
        msgPoint.iStartIndex = viewPoint.iStartIndex; //查询的起始位置
        msgPoint.iStepNum = viewPoint.iStepNum; //步长
        int size = Marshal.SizeOf(msgPoint);
        // ptr is freed as soon as OnTSDKMessage returns, so the message must be consumed within
        // that call.
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);

        int rst = TSDKService.OnTSDKMessage(size, ptr);
        //Just sending the message Syccess or Fail. The response will be handled by the TSDK lib.
        Marshal.FreeHGlobal(ptr);

    }

}
