// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// online and AI games: quick match, seats, moves on the board the server keeps, pass, take-back, resign, draw, counting, leaving.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeGame(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
