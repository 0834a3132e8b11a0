using strange.extensions.command.impl;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Back in a friend room after a lost connection: asks the server to put the player back in the
/// game (ReqReconn), as TryagainReconnCommand does.
/// </summary>
public class OnFriendRoomReconCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgReadyMessage readyMessage = new RenviNor.T2UMsgReadyMessage();
        readyMessage.cmdId = (int)RenviNor.UnityToTSDK.ReqReconn;
        int size = Marshal.SizeOf(readyMessage);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(readyMessage, ptr, false);
        RenviNor.TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
