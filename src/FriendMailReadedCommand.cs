/*
 * Sends a friend-mail read request: the MailItemInfo in the event gives the ID, CGIMaker builds
 * the struct, and the struct is copied into a temporary unmanaged buffer for TSDKService.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;

public class FriendMailReadedCommand : EventCommand
{
    public override void Execute()
    {
        var mailInfo = (MailItemInfo)(evt.data);
        U2TMsgCGIReq req = CGIMaker.GetRevDonnerMake(mailInfo.id);
        var reqSize = Marshal.SizeOf(req);
        var pointer = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, pointer, false);
        var response = TSDKService.OnTSDKMessage(reqSize, pointer);
        Marshal.FreeHGlobal(pointer);

    }
}
