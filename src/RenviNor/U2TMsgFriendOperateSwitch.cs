using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The request about the "others may add me as a friend" switch (UnityToTSDK.FriendOperateSwitch):
    /// the operation (1 query, 2 set) and the switch to set (1 on, 0 off), as FriendOperateSwitch
    /// holds them. The answer is T2UMsgFriendOperateSwitch.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgFriendOperateSwitch
    {
        public int cmdId;
        public int iOperateSwitchType;
        public uint dwBeAddedONOFF;
    }
}
