using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Asks for the friend messages (champagne gifts) of the mail box.
/// </summary>
public class CgiMsgBoxCommand : EventCommand
{
    public override void Execute()
    {
        U2TMsgCGIReq req = CGIMaker.MsgBoxMake();
        int size = Marshal.SizeOf(req);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
