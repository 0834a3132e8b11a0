using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// An item found in a chest; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgChestinf
    {
    }
}
