using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// State of one voice room of a broadcast; no field of it is read.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WQVoiceRoomStatus
    {
    }
}
