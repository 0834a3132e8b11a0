/*
 * Declares byte-packed message structs for marshaling, each starting with an int cmdId; Pack = 1
 * removes padding, so fields sit back to back in native memory.
 */
using System.Runtime.InteropServices;

#pragma warning disable 169

namespace RenviNor
{
    #region 结构体定义
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgREQVOICEROOMDATA
    {
        public int cmdId;
        public int iSvrID;
        public TShowKey stShowKey;
        public System.Int16 nTransparentLen;

        /// <summary>
        /// Marshaled inline as exactly 32 bytes, whatever nTransparentLen holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgSetGameId
    {
        public int cmdId;
        public short gameId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TUploadRegisterUserName
    {
        public int cmdId;
        /// <summary>
        /// Marshaled inline as a fixed 128-byte block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] registerUserName;
    }
    #endregion
}
