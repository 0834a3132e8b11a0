using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

/// <summary>
/// Asks for the state of the live show in evt.data (STFetchShowInfoPara), which the live view does
/// now and then (U2TMsgFetchShowInfoPara, cmdId 258); the answer is OnTSDKOnFetchShowInfo
/// (OnFetchShowInfoRspCommand).
/// </summary>
public class FetchShowInfoReqCommand : EventCommand
{
    public override void Execute()
    {
        STFetchShowInfoPara data = (STFetchShowInfoPara)evt.data;
        RenviNor.U2TMsgFetchShowInfoPara msg = new RenviNor.U2TMsgFetchShowInfoPara();
        msg.cmdId = (int)RenviNor.UnityToTSDK.FetchShowInfo;
        msg.szTransparent = new byte[32];
        msg.stShowKey.iGameID = data.iGameID;
        msg.stShowKey.iShowID = data.iShowID;
        msg.stShowKey.iShowType = data.iShowType;
        msg.iStartSeq = data.iStartSeq;
        msg.iVersion = 1;

        int iLen = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(iLen);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(iLen, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
