/*
 * Handles OnTSDKMessageChangeReq by marshaling a U2TMsgMailChange into a temporary unmanaged
 * buffer for TSDKService; fields not set here keep the defaults they get from new.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

public class MailChangeCommand : EventCommand
{
    public override void Execute()
    {

        RenviNor.U2TMsgMailChange req = new RenviNor.U2TMsgMailChange();

        req.cmdId = 603;
        req.MessageType = 3;

        var reqSize = Marshal.SizeOf(req);
        var pointer = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, pointer, false);
        var response = TSDKService.OnTSDKMessage(reqSize, pointer);
        Marshal.FreeHGlobal(pointer);

    }
}
