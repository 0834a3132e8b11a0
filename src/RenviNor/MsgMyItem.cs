using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// An item the player owns, as listed in the item answers; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgMyItem
    {
    }
}
