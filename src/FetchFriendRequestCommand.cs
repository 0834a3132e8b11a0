using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Asks for the friend requests that wait for the logged-in player (the TSDK knows the player).
/// </summary>
public class FetchFriendRequestCommand : EventCommand
{
    public override void Execute()
    {
        U2TMsgCommon msg = new U2TMsgCommon();
        msg.cmdId = (int)UnityToTSDK.FetchFriendRequest;
        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
