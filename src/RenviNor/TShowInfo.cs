/*
 * Packed layout of one show's state for native marshalling: the show configuration, then six
 * 4-byte integers with no padding between them.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// One broadcast show: its configuration and where its move sequence stands.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TShowInfo
    {
        /// <summary>
        /// Sits first, so its marshalled size sets the offset of every integer after it.
        /// </summary>
        public TShowConfig stShowConfig;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStartSeq;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iCurSeq;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSvrID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStatus;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve2;
    }
}
