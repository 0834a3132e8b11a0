using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Sends the record scene's situation judgement request (a JudgeSituation from Record_GameView)
/// as the CGI request the game scene sends; the answer comes back as OnTSDKCGIJudgeSituation.
/// </summary>
public class RecordJudgeSituationReqCommand : EventCommand
{
    public override void Execute()
    {
        JudgeSituation js = (JudgeSituation)evt.data;
        U2TMsgCGIReq cmd = CGIMaker.JudgeSituationMake(js);

        int msgSize = Marshal.SizeOf(cmd);
        IntPtr pBuffer = Marshal.AllocHGlobal(msgSize);
        Marshal.StructureToPtr(cmd, pBuffer, true);
        TSDKService.OnTSDKMessage(msgSize, pBuffer);
        Marshal.FreeHGlobal(pBuffer);
    }
}
