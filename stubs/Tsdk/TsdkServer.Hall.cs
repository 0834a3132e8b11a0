// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// the hall: balance, mail count, online numbers, marquee and live list, dan choice, rank lists.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeHall(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
