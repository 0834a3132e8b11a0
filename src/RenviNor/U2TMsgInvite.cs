using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Logs in to the friend room that an invite on nInvitePlat (E_INVITE_PLAT) points to (cmdId 83).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct U2TMsgInvite
    {
        public int cmdId;
        public int nInvitePlat;
    }
}
