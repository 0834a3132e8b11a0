// Stand-in for the game's web services (see WebServer.cs): the activity centre page that the hall's
// web view opens at the CGI root (AppData.ActivityCenterUrl), made for the player that the query
// names.
using System.Collections.Generic;

namespace Web
{
    public static partial class WebServer
    {
        static partial void ServeMisc(string path, Dictionary<string, string> fields, ref string answer)
        {
            if (path == "/" && Field(fields, "uin") != string.Empty)
            {
                answer = "<html><body><h1>活动中心</h1><p>玩家 " + System.Net.WebUtility.HtmlEncode(Field(fields, "uin")) + "</p></body></html>";
            }
        }
    }
}
