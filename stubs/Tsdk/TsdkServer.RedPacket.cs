// Stand-in for the game server's side of red packets (the transit server's red packets, see
// stubs/PcServer/PcServer.RedPacket.cs): the beans of a grabbed share go into the grabber's box.
namespace Tsdk
{
    static partial class TsdkServer
    {
        internal static void Give(uint uin, long beans)
        {
            lock (s_lock) Box(uin).beans += beans;
        }
    }
}
