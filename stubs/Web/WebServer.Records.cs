// Stand-in for the game's web services (see WebServer.cs): the record services, answered from the
// games that the game server stand-in kept (Tsdk.TsdkRecords): the record lists (a player's own,
// a named player's, those matching a search key; the live tournaments' are the live shows' games,
// the professional and commented ones the SGF files of web-records/professional and
// web-records/commented in the data folder, read as the live shows' are, ids 3001... and 4001...
// in the files' name order; a commented file's C[] comments are its moves' comments in the
// replay, which downloads the file marked as the game server's own records, TsdkRecords.Record.Sgf),
// the categories of the records collection (one a player of the kept games, listing the games
// with that name; the AI collection
// is empty: no AI game is kept), the account's favourites and adding (the game server's add,
// TsdkRecords.AddFavorite) or cancelling one, and the search for players and records (kept and
// files) by name. Each player's dan in the lists is the one the game server keeps (TsdkPlayers).
using System.Collections.Generic;
using System.Linq;
using Tsdk;

namespace Web
{
    public static partial class WebServer
    {
        const string RecordsPath = "/cgi-bin/CommonMobileCGI/";
        // ClickType.myzhannei: the asking player's own games.
        const string OwnGames = "10";
        // ClickType.zhiye, zhibo and jieshuo: professional games, live tournaments' games (the
        // live shows'), commented games.
        const string ProfessionalGames = "7", LiveGames = "8", CommentedGames = "9";

        /// <summary>The records kept as SGF files: the live shows', the professional and the commented games.</summary>
        public static List<TsdkRecords.Record> FileRecords(string type = null)
        {
            List<TsdkRecords.Record> professional = TsdkServer.ShowRecords(System.IO.Path.Combine("web-records", "professional"), 3001, PCChessBookType.DS);
            List<TsdkRecords.Record> commented = TsdkServer.ShowRecords(System.IO.Path.Combine("web-records", "commented"), 4001, PCChessBookType.JJ);
            return type == ProfessionalGames ? professional : type == CommentedGames ? commented : type == LiveGames ? TsdkServer.ShowRecords()
                : TsdkServer.ShowRecords().Concat(professional).Concat(commented).ToList();
        }

        static partial void ServeRecords(string path, Dictionary<string, string> fields, ref string answer)
        {
            if (!path.StartsWith(RecordsPath))
            {
                return;
            }
            List<TsdkRecords.Record> records = TsdkRecords.Records();
            // Favourites are the account's uid (its uin, as the game server's add keeps them); the
            // lists and the search send it as srcuid.
            string account = Field(fields, "uid").Length > 0 ? Field(fields, "uid") : Field(fields, "srcuid");
            HashSet<long> favorites = TsdkRecords.Favorites(account);
            switch (path.Substring(RecordsPath.Length))
            {
                case "VELSATIAFetchChessList":
                    string type = Field(fields, "type");
                    string key = type == OwnGames ? Field(fields, "dstuid") : Field(fields, "username") + Field(fields, "searchkey");
                    long lastCode;
                    int count;
                    // Each list type from the games of its kind: the live, professional and commented
                    // ones are files; the other types are the kept players' games.
                    IEnumerable<TsdkRecords.Record> list = type == LiveGames || type == ProfessionalGames || type == CommentedGames ? FileRecords(type)
                        : records.Where(r => Plays(r, key));
                    if (long.TryParse(Field(fields, "lastCode"), out lastCode))
                    {
                        list = list.Where(r => r.id < lastCode);
                    }
                    answer = RecordList(list.Take(int.TryParse(Field(fields, "fetchnum"), out count) ? count : 100), favorites);
                    break;
                case "VELSATIAFetchChessCfg":
                    // Each category: the list type to fetch, its key kind (2 a search key), the key and its title.
                    List<object> categories = Field(fields, "type") != "1" ? new List<object>() : records.SelectMany(r => new[] { r.black, r.white }).Distinct()
                        .Select(name => (object)new Dictionary<string, object> { { "fetchtype", "1" }, { "keytype", "2" }, { "key", name }, { "title", name } }).ToList();
                    answer = MiniJSON.Json.Serialize(new Dictionary<string, object> { { "result", 0 }, { "cfglist", categories } });
                    break;
                case "VELSATIAFavoriteChess":
                    answer = RecordList(TsdkRecords.AllRecords().Where(r => favorites.Contains(r.id)), favorites);
                    break;
                case "TXWQFavoriteChess":
                    long id;
                    bool add = Field(fields, "opttype") == "2";
                    int result = !long.TryParse(Field(fields, "chessid"), out id) ? -1 : add ? TsdkRecords.AddFavorite(account, id)
                        : TsdkRecords.AllRecords().Any(r => r.id == id) ? 0 : -1;
                    if (result == 0 && !add)
                    {
                        favorites.Remove(id);
                        TsdkRecords.SetFavorites(account, favorites);
                    }
                    answer = MiniJSON.Json.Serialize(new Dictionary<string, object> { { "result", result } });
                    break;
                case "VELSATIASearchChess":
                    string search = Field(fields, "searchkey");
                    List<TsdkRecords.Record> found = TsdkRecords.AllRecords().Where(r => Plays(r, search)).ToList();
                    List<object> players = found.SelectMany(r => new[] { new { uid = r.blackUid, name = r.black }, new { uid = r.whiteUid, name = r.white } })
                        .Where(p => p.name.Contains(search)).Distinct()
                        .Select(p => (object)new Dictionary<string, object> { { "uid", p.uid }, { "username", p.name }, { "clienttype", 0 } }).ToList();
                    Dictionary<string, object> result2 = (Dictionary<string, object>)MiniJSON.Json.Deserialize(RecordList(found, favorites));
                    result2["playerlist"] = players;
                    result2["playernum"] = players.Count;
                    result2["chessnum"] = found.Count;
                    answer = MiniJSON.Json.Serialize(result2);
                    break;
            }
        }

        // A record that the player (a uid, or part of a name) played; any record for no player.
        static bool Plays(TsdkRecords.Record record, string player)
        {
            return player.Length == 0 || record.blackUid.ToString() == player || record.whiteUid.ToString() == player
                || record.black.Contains(player) || record.white.Contains(player);
        }

        static string RecordList(IEnumerable<TsdkRecords.Record> records, HashSet<long> favorites)
        {
            List<object> list = records.Select(r => (object)new Dictionary<string, object>
            {
                { "chessid", r.id }, { "blackuid", r.blackUid }, { "blacknick", r.black }, { "blackcountry", 86 }, { "blackdan", TsdkPlayers.DanOf(r.black) },
                { "whiteuid", r.whiteUid }, { "whitenick", r.white }, { "whitecountry", 86 }, { "whitedan", TsdkPlayers.DanOf(r.white) }, { "winner", r.winner },
                { "gametype", (int)r.type }, { "movenum", r.moves.Split(' ').Length }, { "endtime", r.date },
                { "title", r.black + " - " + r.white }, { "favorite", favorites.Contains(r.id) ? 1 : 0 },
            }).ToList();
            return MiniJSON.Json.Serialize(new Dictionary<string, object> { { "result", 0 }, { "chesslist", list } });
        }
    }
}
