using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks whether the name the player typed is free (answer: OnCGICheckRegisterName). GlobalMeditor passes RegisterView's whole event, whose data is the name.
/// </summary>
public class CheckRegisterNameReqCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        U2TMsgCGIReq cmd = CGIMaker.CheckRegisterNameMake(Cgi, (string)data);
        int size = Marshal.SizeOf(cmd);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(cmd, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// The check asked for; CheckAutoRegisterNameReqCommand asks it of the name made for the player.
    /// </summary>
    protected virtual UnityToTSDK Cgi
    {
        get { return UnityToTSDK.CGICheckRegisterName; }
    }
}
