/*
 * Builds a paged player-game query from the StViewQueryChess payload. The query covers times from
 * 0 up to the current Unix time and sets two fetch flag bits. The struct is marshalled into
 * unmanaged memory, passed to TSDKService.OnTSDKMessage, and the memory is freed afterwards. The
 * reply arrives later as a separate event.
 */
using strange.extensions.command.impl;
using System;
using System.Runtime.InteropServices;
using System.Text;
using RenviNor;
using UnityEngine;

public class QueryPlayerChessReqCommand : EventCommand
{
    public override void Execute()
    {
        StViewQueryChess viewPoint = (StViewQueryChess)evt.data;
        U2TMsgQueryPlayerChess msgPoint = new U2TMsgQueryPlayerChess();
        msgPoint.cmdId = (int)HallMessageCmdType.U2T_MSG_QUERY_PLAYER_CHESS;
        msgPoint.dwQueryFlag = 0;
        // The two OR'd bits give the flag value 0x9.
        msgPoint.dwQueryFlag |= 0x00000001;  //获取棋谱
        msgPoint.dwQueryFlag |= 0x00000008; //是否获取题目，如果不获取，则不会获取棋谱
        msgPoint.iBeginTime = 0;
        msgPoint.iEndTime = (int)Common.DataTimeToUnixNow(); //结束时间
        msgPoint.iStartIndex = viewPoint.iStartIndex; //查询的起始位置
        msgPoint.iStepNum = viewPoint.iStepNum; //步长
        msgPoint.QueryKey = new Byte[16];
        Byte[] queryKey = Encoding.ASCII.GetBytes("");
        Buffer.BlockCopy(queryKey, 0, msgPoint.QueryKey, 0, queryKey.Length); //查询关键字
        msgPoint.iQueryKeyLen = 0; //关键字长度

        // The size comes from the struct's marshalled layout. The buffer is freed as soon as the
        // call returns, so it lives only for that call.
        int size = Marshal.SizeOf(msgPoint);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);

        int rst = TSDKService.OnTSDKMessage(size, ptr);
        //Just sending the message Syccess or Fail. The response will be handled by the TSDK lib.
        Marshal.FreeHGlobal(ptr);
    }

    

}
