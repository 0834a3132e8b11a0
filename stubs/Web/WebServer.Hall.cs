// Stand-in for the game's web services (see WebServer.cs): the hall's: the whole server's dan list
// (the rank service, pages of 20: /mobile/rp/page/<n>), answered from the accounts that the game
// server stand-in keeps; the check of a game name (TXWQCheckUserName: a new one, or the player's
// own at login) against the names that other accounts have taken and the names listed as dirty in
// web-dirty-names.txt of the data folder, and the new name of a player whose name is dirty
// (TXWQUpdateDirtyName, kept as the player's registered name);
// the count of unread news (InfoUnreadUrl: the news of the site, one a line of web-news.txt in the
// data folder; this site has no news page that marks them read); and the players' pictures
// (/avatar/): the default ones (headimg/avatar_<nn>.gif) are blank 1x1 pictures, an uploaded one
// is the file avatars/<uid>/<md5>.jpg of the data folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace Web
{
    public static partial class WebServer
    {
        const string RankPagePath = "/mobile/rp/page/";
        static readonly byte[] BlankGif = Convert.FromBase64String("R0lGODlhAQABAIAAAAAAAP///yH5BAEAAAAALAAAAAABAAEAAAIBRAA7");

        static partial void ServeHall(string path, Dictionary<string, string> fields, ref string answer)
        {
            int page;
            if (path.StartsWith(RankPagePath) && int.TryParse(path.Substring(RankPagePath.Length), out page) && page >= 1)
            {
                answer = MiniJSON.Json.Serialize(Tsdk.TsdkServer.DanRankPage(page));
            }
            else if (path == "/cgi-bin/CommonMobileCGI/TXWQCheckUserName")
            {
                // A name the site lists as dirty is refused with -12, which at login asks for a new one.
                bool free = Tsdk.TsdkServer.NameFree(Field(fields, "name"), Field(fields, "uid"));
                bool dirty = Dirty(Field(fields, "name"));
                answer = MiniJSON.Json.Serialize(new Dictionary<string, object> { { "result", dirty ? -12 : free ? 0 : 1 }, { "resultstr", dirty ? "昵称中含有敏感词" : free ? "" : "该昵称已被使用" } });
            }
            else if (path == "/cgi-bin/CommonMobileCGI/TXWQUpdateDirtyName")
            {
                string name = Field(fields, "name");
                string refused = name.Trim().Length == 0 ? "昵称不能为空" : Dirty(name) ? "昵称中含有敏感词"
                    : !Tsdk.TsdkServer.Rename(name, Field(fields, "uid")) ? "该昵称已被使用" : null;
                answer = MiniJSON.Json.Serialize(new Dictionary<string, object> { { "result", refused == null ? 0 : 1 }, { "resultstr", refused ?? "" } });
            }
            else if (path == "/info/unread")
            {
                string news = Path.Combine(UnityEngine.Application.persistentDataPath, "web-news.txt");
                answer = (File.Exists(news) ? File.ReadAllLines(news).Length : 0).ToString();
            }
        }

        // True when the name is listed (one a line) in web-dirty-names.txt of the data folder.
        static bool Dirty(string name)
        {
            string dirty = Path.Combine(UnityEngine.Application.persistentDataPath, "web-dirty-names.txt");
            return File.Exists(dirty) && Array.IndexOf(File.ReadAllLines(dirty), name) >= 0;
        }

        // The picture at an /avatar/ path, or null when there is none.
        static byte[] Avatar(string path)
        {
            if (path.StartsWith("/avatar/headimg/avatar_") && path.EndsWith(".gif"))
            {
                return BlankGif;
            }
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "avatars", path.Substring("/avatar/".Length));
            return path.StartsWith("/avatar/") && !path.Contains("..") && File.Exists(file) ? File.ReadAllBytes(file) : null;
        }
    }
}
