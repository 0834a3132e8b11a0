using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Detail information of a friend operation (laid out inline in OperateInfoUnion); no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DetailInfo
    {
    }
}
