// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// friends, profiles, study progress, the guide, feedback and reports.
namespace Tsdk
{
    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeSocial(int cmdId, byte[] request)
        {
            return false;
        }
    }
}
