using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Detail information of a friend operation (laid out inline in OperateInfoUnion): the
    /// friend's name and head picture address, as a friend request shows them (FriendItem).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DetailInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)OPERATE.MAX_NAME_LEN)]
        public string zName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (int)OPERATE.MAX_ICON_LEN)]
        public string zIcon;
    }
}
