// Stand-in for the game's web services (see WebServer.cs): the personal info service
// (CGI_UserInfoUrl), answered with the profiles of the accounts that the game server stand-in
// knows.
using System.Collections.Generic;

namespace Web
{
    public static partial class WebServer
    {
        static partial void ServeSocial(string path, Dictionary<string, string> fields, ref string answer)
        {
            if (path != "/cgi/fetch_personal_info")
            {
                return;
            }
            Dictionary<string, object> profile = Tsdk.TsdkServer.Profile(Field(fields, "dstuid"), Field(fields, "dstuin"), Field(fields, "username"));
            answer = MiniJSON.Json.Serialize(profile ?? new Dictionary<string, object> { { "result", 1 }, { "resultstr", "无此用户" } });
        }
    }
}
