// Stand-in for the game's web services (see WebServer.cs): the game room's review (复盘) asks for
// the player's latest game (TXWQFetchChessList, srcuid), answered from the games that the game
// server stand-in kept (Tsdk.TsdkRecords), in the record list's form.
using System.Collections.Generic;
using System.Linq;
using Tsdk;

namespace Web
{
    public static partial class WebServer
    {
        static partial void ServeGame(string path, Dictionary<string, string> fields, ref string answer)
        {
            if (path == "/cgi-bin/CommonMobileCGI/TXWQFetchChessList")
            {
                int count;
                answer = RecordList(TsdkRecords.Records().Where(r => Plays(r, Field(fields, "srcuid")))
                    .Take(int.TryParse(Field(fields, "fetchnum"), out count) ? count : 1), new HashSet<long>());
            }
        }
    }
}
