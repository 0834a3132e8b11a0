using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks for the head pictures of a record's two players (GetChessHeaderReq). The answer comes as
/// OnTSDKCGIGetChessHeaderUrl.
/// </summary>
public class GetChessHeaderUrlReqCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        U2TMsgCGIReq cmd = CGIMaker.GetChessHeaderUrlMake((GetChessHeaderReq)data);
        int size = Marshal.SizeOf(cmd);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(cmd, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
