/*
 * Requests the mail list by marshaling a fixed-valued U2TMsgMessageInfo into a temporary unmanaged
 * buffer and handing it to TSDKService.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;

public class MessageInfoCommand : EventCommand
{
    public override void Execute()
    {
        // Declared without new, so all of its fields must be assigned before use.
        U2TMsgMessageInfo req;
        req.cmdId = 601;
        req.nServerTag = 36902;
        req.nMsgStat = 1;
        req.nShowType = 0;
        req.nBeginMsgID = -1;
        var reqSize = Marshal.SizeOf(req);
        var pointer = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, pointer, false);
        var response = TSDKService.OnTSDKMessage(reqSize, pointer);
        Marshal.FreeHGlobal(pointer);

    }
}
