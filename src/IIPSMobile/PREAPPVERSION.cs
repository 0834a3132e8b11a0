/*
 * Holds a four-part app version as 16-bit fields, which the private load method unpacks from one
 * 64-bit value.
 */
using System;

namespace IIPSMobile
{
    public struct PREAPPVERSION
    {
        public ushort PreAppVersion_One;
        public ushort PreAppVersion_Two;
        public ushort PreAppVersion_Three;
        public ushort PreAppVersion_Four;

        /// <summary>
        /// 从一个长整型数载入APP版本号
        /// 超过65536的溢出丢弃
        /// </summary>
        private void load(ulong v)
        {
            // Highest 16 bits come first, e.g. 0x0001000200030004 gives 1, 2, 3, 4; masks keep
            // each part within ushort range.
            PreAppVersion_One = Convert.ToUInt16(v >> 48);
            PreAppVersion_Two = Convert.ToUInt16((v >> 32) & 65535);
            PreAppVersion_Three = Convert.ToUInt16((v >> 16) & 65535);
            PreAppVersion_Four = Convert.ToUInt16(v & 65535);
        }
    }
}
