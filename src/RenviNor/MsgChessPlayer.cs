using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// A player of a chess title; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgChessPlayer
    {
    }
}
