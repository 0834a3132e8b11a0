// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// game records: the player's and favourite records, adding and cancelling favourites, fetching a record, the PC record search.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeRecords(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
