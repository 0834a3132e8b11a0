/*
 * Builds a live-show data request from a LiveData payload and marshals it into unmanaged memory
 * for TSDKService.OnTSDKMessage. The show key, start sequence, round and show source come from the
 * payload, and the server ID comes from LiveInfo.SvrID.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.command.impl;


public class FetchLiveChessReqCommand : EventCommand
{
    public FetchLiveChessReqCommand()
    {

    }

    public override void Execute()
    {
        // A missing event or payload is logged and nothing is sent.
        if (this.evt == null || this.evt.data == null)
        {
            Log.Info("FetchLiveChessReqCommand evt is null");
            return;
        }
        LiveData data = (LiveData)this.evt.data;

        RenviNor.U2TMsgBroadcastDataPara msg = new RenviNor.U2TMsgBroadcastDataPara();
        msg.cmdId = 253;
        msg.iSvrID = LiveInfo.SvrID;
        Log.Info("FetchLiveChessReqCommand cmdId: " + msg.cmdId + " SvrID: " + msg.iSvrID);
        msg.nTransparentLen = 0;
        // The 32-byte transparent buffer begins with a zero Int32. BlockCopy writes its four bytes
        // at offset 0, and the remaining 28 bytes are already zero from allocation.
        msg.szTransparent = new byte[32];
        Int32 num = 0;
        byte[] bytesValue = BitConverter.GetBytes(num);
        Buffer.BlockCopy(bytesValue, 0, msg.szTransparent, 0, bytesValue.Length);

        msg.stShowKey.iGameID = data.iGameID;
        msg.stShowKey.iShowID = data.iShowID;
        msg.stShowKey.iShowType = data.iShowType;

        Log.Info("FetchLiveChessReqCommand iGameID: " + msg.stShowKey.iGameID + " ShowID: " + msg.stShowKey.iShowID + " ShowType " + msg.stShowKey.iShowType);
        msg.iStartSeq = data.iStartSeq;
        RalmevelLog.ShowLog("livedata.iStartSeq" + data.iStartSeq);
        msg.iEndSeq = -1;

        msg.iCurRound = data.iCurRound;
        RalmevelLog.ShowLog("iCurRound" + data.iCurRound);
        msg.iVersion = 1;

        msg.showSrc = data.ShowSrc; //展示配置的来源(1:广播2:收视3:固定4:活动5:语音视频包厢(如视频房间(v1))
        msg.iNeedVoiceRoomStatus = 1;
        Log.Info("FetchLiveChessReqCommand iRoomID:" + msg.showSrc.iRoomID 
            + ", iSvrID:" + msg.showSrc.iSvrID + ", iSrcType:" + msg.showSrc.iSrcType);

        // The size comes from the marshalled layout of the message, so the allocation holds
        // exactly one serialized struct.
        int iLen = Marshal.SizeOf(msg);

        IntPtr ptr = Marshal.AllocHGlobal(iLen);
        Marshal.StructureToPtr(msg, ptr, false);

        int ret = TSDKService.OnTSDKMessage(iLen, ptr);
        // The unmanaged buffer is freed as soon as OnTSDKMessage returns, so the callee must not
        // keep the pointer.
        Marshal.FreeHGlobal(ptr);
    }
}
