using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A goods entry of a purchase answer; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgGoodsBuy
    {
    }
}
