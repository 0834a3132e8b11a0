using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// The mirror elements of one queried user; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TSingleMirrorAllElementInfo
    {
    }
}
