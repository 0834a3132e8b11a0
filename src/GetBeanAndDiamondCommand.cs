/*
 * Sends the CGI request built by CGIMaker.QueryDiamondMake through an unmanaged buffer, which is
 * freed as soon as OnTSDKMessage returns.
 */
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class GetBeanAndDiamondCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgCGIReq req = CGIMaker.QueryDiamondMake();
        var size = Marshal.SizeOf(req);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
