using System;
using strange.extensions.command.impl;

/// <summary>
/// The live show's state (RenviNor.T2UMsgFetchShowInfoPara) goes to the live view as
/// T2UMsgFetchShowInfoParaRsp: the viewer's status and tip, where the show runs, its round.
/// </summary>
public class OnFetchShowInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgFetchShowInfoParaRsp rsp = evt.data as T2UMsgFetchShowInfoParaRsp;
        if (rsp == null)
        {
            RenviNor.T2UMsgFetchShowInfoPara msg = (RenviNor.T2UMsgFetchShowInfoPara)evt.data;
            rsp = new T2UMsgFetchShowInfoParaRsp();
            rsp.iResultID = msg.iResultID;
            rsp.iStatus = msg.iStatus;
            rsp.iTipsLen = msg.iTipsLen;
            rsp.szTips = msg.szTips ?? new byte[0];
            rsp.iSvrID = msg.stShowSrc.iSvrID;
            rsp.iRoomID = msg.stShowSrc.iRoomID;
            rsp.iCurRound = msg.iCurRound;
        }
        dispatcher.Dispatch(ChatCommandEvent.FetchShowInfoRspCmd, rsp);
    }
}
