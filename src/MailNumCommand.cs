/*
 * Asks TSDKService for the mail count by marshaling a fixed-valued U2TMsgMailNum into a temporary
 * unmanaged buffer.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

public class MailNumCommand : EventCommand
{
    public override void Execute()
    {
        // Declared without new, so every field of the struct must be assigned before use.
        RenviNor.U2TMsgMailNum req;
        req.cmdId = 600;
        req.nServerTag = 36902;
        req.nMsgStat = 1;
        req.nShowType = 0;
        var reqSize = Marshal.SizeOf(req);
        var pointer = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, pointer, false);
        var response = TSDKService.OnTSDKMessage(reqSize, pointer);
        Marshal.FreeHGlobal(pointer);

    }
}
