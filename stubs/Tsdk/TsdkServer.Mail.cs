// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// mail, the shop and paid features: mail lists and reading, buying with diamonds (payment itself stays unpaid), free limits.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeMail(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
