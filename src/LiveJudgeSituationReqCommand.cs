using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

/// <summary>
/// Asks the web AI to judge the live board in evt.data (JudgeSituation). The answer comes back as
/// OnTSDKCGIJudgeSituation (LiveJudgeSituationCommandRsp).
/// </summary>
public class LiveJudgeSituationReqCommand : EventCommand
{
    public override void Execute()
    {
        JudgeSituation js = (JudgeSituation)evt.data;
        RenviNor.U2TMsgCGIReq msg = CGIMaker.JudgeSituationMake(js);
        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, true);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
