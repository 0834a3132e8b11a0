using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

/// <summary>
/// Asks the web AI to judge the situation of the board in evt.data (JudgeSituation). The answer
/// comes back as OnTSDKCGIJudgeSituation (JudgeSituationCommandRsp).
/// </summary>
public class JudgeSituationCommand : EventCommand
{
    public override void Execute()
    {
        JudgeSituation js = (JudgeSituation)evt.data;
        RenviNor.U2TMsgCGIReq msg = CGIMaker.JudgeSituationMake(js);
        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKSDK.TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
