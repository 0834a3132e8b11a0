using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks whether the name made for the player is free (answer: OnCGICheckAutoRegisterName). GlobalMeditor passes RegisterView's whole event, whose data is the name.
/// </summary>
public class CheckAutoRegisterNameReqCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        U2TMsgCGIReq cmd = CGIMaker.CheckRegisterNameMake(UnityToTSDK.CGICheckAutoRegisterName, (string)data);
        int size = Marshal.SizeOf(cmd);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(cmd, ptr, true);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
