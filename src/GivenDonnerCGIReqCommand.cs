using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Gives champagne (donner) to the ranked friend whose uin is evt.data.
/// </summary>
public class GivenDonnerCGIReqCommand : EventCommand
{
    public override void Execute()
    {
        uint uin = (uint)evt.data;
        U2TMsgCGIReq msgPoint = CGIMaker.GivenDonnerMake(uin);
        int size = Marshal.SizeOf(msgPoint);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
