// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// live games: the broadcast lists and search, watching a live game, its talk and show info.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeLive(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
