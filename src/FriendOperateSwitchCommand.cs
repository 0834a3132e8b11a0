using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Queries or sets the "others may add me as a friend" switch of the settings panel
/// (FriendOperateSwitch). The answer is OnTSDKFriendOperateSwitch.
/// </summary>
public class FriendOperateSwitchCommand : EventCommand
{
    public override void Execute()
    {
        FriendOperateSwitch req = (FriendOperateSwitch)evt.data;

        U2TMsgFriendOperateSwitch msg = new U2TMsgFriendOperateSwitch();
        msg.cmdId = (int)UnityToTSDK.FriendOperateSwitch;
        msg.iOperateSwitchType = req.iOperateSwitchType;
        msg.dwBeAddedONOFF = req.dwBeAddedONOFF;

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
