// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the game records. The
// records it has are the games it kept, one line each in <data folder>/tsdk-records.txt: a game
// finished on this stand-in is kept with KeepRecord, and a test whose run has played no game fills
// the store with the same call on the run's data folder before it starts the program there. The
// accounts' favourites are kept in tsdk-favorites.txt; the live shows' files (tsdk-shows/*.sgf)
// are records too, of tournament games, and so are the professional and commented games' files
// (web-records/, stubs/Web/WebServer.Records.cs). Served here through the TSDK: a record's download (as
// SGF text; a file is served marked as this server's own records are, AP[sellalia], which the
// program reads column first, as the live room plays the file), its rich comment (these records
// have none: no answer) and a record player's information; the record lists, favourites and
// search are the web services of the same store (stubs/Web/WebServer.Records.cs), and the add of a
// favourite is one for both (AddFavorite).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using RenviNor;

namespace Tsdk
{
    /// <summary>
    /// The games the server kept and the accounts' favourites (files of the data folder).
    /// </summary>
    public static class TsdkRecords
    {
        static readonly object s_store = new object();
        const int MaxFavorites = 50;

        /// <summary>A kept game: its players, winner (0 draw, 1 black, 2 white), end date, moves, komi, board size and handicap stones.</summary>
        public class Record
        {
            public long id;
            public uint blackUid;
            public string black;
            public uint whiteUid;
            public string white;
            public int winner;
            public string date;
            // The moves in SGF points ("pd dd pp"), black first, white first after handicap stones.
            public string moves;
            // In points; this stand-in's games give white 3.75 stones (a line without it is one of them).
            public double komi = 7.5;
            // The board's lines and the handicap stones set up before the moves ("dd pp"; a line
            // without them is a 19-line game without setup).
            public int size = 19;
            public string setup = string.Empty;
            // Its kind: a players' game of this server (YYS: a friend room's or a casual match's; SJJ: a
            // ranked match's), a live show's tournament game (BS).
            public PCChessBookType type = PCChessBookType.YYS;
            // The record as a file has it (a live show's), else null: it is made from the moves.
            public string file;

            public string Sgf()
            {
                if (file != null)
                {
                    return file.Insert(file.IndexOf(';') + 1, "AP[sellalia]");
                }
                StringBuilder sgf = new StringBuilder("(;GM[1]FF[4]AP[sellalia]SZ[" + size + "]KM[" + komi.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]");
                sgf.Append("PB[" + black + "]PW[" + white + "]RE[" + (winner == 0 ? "draw" : (winner == 1 ? "B" : "W") + "+R") + "]");
                sgf.Append("GN[" + black + " - " + white + "]DT[" + date + "]");
                string[] stones = setup.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // The handicap as the program's reader has it (HA; it sets the stones up itself) and the stones.
                sgf.Append(stones.Length > 0 ? "HA[" + stones.Length + "]AB[" + string.Join("][", stones) + "]" : string.Empty);
                string[] points = moves.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < points.Length; i++)
                {
                    sgf.Append(";" + ((i + (stones.Length > 1 ? 1 : 0)) % 2 == 0 ? "B" : "W") + "[" + points[i] + "]");
                }
                return sgf.Append(")").ToString();
            }
        }

        /// <summary>Keeps a game in the store of the data folder dataDir; a record without an id gets the next one.</summary>
        public static long KeepRecord(string dataDir, Record record)
        {
            lock (s_store)
            {
                string file = Path.Combine(dataDir, "tsdk-records.txt");
                Directory.CreateDirectory(dataDir);
                if (record.id == 0)
                {
                    record.id = 1 + (File.Exists(file) ? File.ReadAllLines(file).Length : 0);
                }
                File.AppendAllText(file, string.Join("\t", record.id, record.blackUid, record.black, record.whiteUid, record.white,
                    record.winner, record.date, record.moves, record.komi.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    + (record.size != 19 || record.setup.Length > 0 || record.type != PCChessBookType.YYS ? "\t" + record.size + "\t" + record.setup : string.Empty)
                    + (record.type != PCChessBookType.YYS ? "\t" + record.type : string.Empty) + "\n");
                return record.id;
            }
        }

        /// <summary>The kept games, the latest first.</summary>
        public static List<Record> Records()
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-records.txt");
            List<Record> records = new List<Record>();
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                string[] f = line.Split('\t');
                records.Add(new Record { id = long.Parse(f[0]), blackUid = uint.Parse(f[1]), black = f[2], whiteUid = uint.Parse(f[3]),
                    white = f[4], winner = int.Parse(f[5]), date = f[6], moves = f[7],
                    komi = f.Length > 8 ? double.Parse(f[8], System.Globalization.CultureInfo.InvariantCulture) : 7.5,
                    size = f.Length > 9 ? int.Parse(f[9]) : 19, setup = f.Length > 10 ? f[10] : string.Empty,
                    type = f.Length > 11 ? (PCChessBookType)Enum.Parse(typeof(PCChessBookType), f[11]) : PCChessBookType.YYS });
            }
            return records.OrderByDescending(r => r.id).ToList();
        }

        /// <summary>The kept games, then the records kept as SGF files (Web.WebServer.FileRecords).</summary>
        public static List<Record> AllRecords()
        {
            return Records().Concat(Web.WebServer.FileRecords()).ToList();
        }

        /// <summary>The ids of an account's favourite records.</summary>
        public static HashSet<long> Favorites(string account)
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-favorites.txt");
            return new HashSet<long>((File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                .Select(line => line.Split('\t')).Where(f => f[0] == account).Select(f => long.Parse(f[1])));
        }

        public static void SetFavorites(string account, HashSet<long> ids)
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-favorites.txt");
            List<string> lines = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Where(l => l.Split('\t')[0] != account).ToList();
            lines.AddRange(ids.Select(id => account + "\t" + id));
            File.WriteAllLines(file, lines);
        }

        /// <summary>Adds a record to the account's favourites: 0 done, -1 no such record, -10 the favourites are full.</summary>
        public static int AddFavorite(string account, long id)
        {
            HashSet<long> favorites = Favorites(account);
            if (!AllRecords().Any(r => r.id == id))
            {
                return -1;
            }
            favorites.Add(id);
            if (favorites.Count > MaxFavorites)
            {
                return -10;
            }
            SetFavorites(account, favorites);
            return 0;
        }
    }

    static partial class TsdkServer
    {
        // True when the request is one of this part's.
        static bool ServeRecords(int cmdId, byte[] request)
        {
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.CGIDownloadPCChessManual:
                    U2TMsgCGIReq download = Read<U2TMsgCGIReq>(request);
                    string chessId = CgiField(download, "chessid");
                    TsdkRecords.Record record = TsdkRecords.AllRecords().FirstOrDefault(r => r.id.ToString() == chessId);
                    // The judge counts with the komi of the record opened for replay (TsdkServer.Live.cs).
                    s_replayedKomi = record == null ? 7.5 : record.komi;
                    CgiAnswer(cmdId, record == null ? 404 : 200, record == null ? string.Empty : record.Sgf());
                    return true;
                case UnityToTSDK.CGIDownloadPCChessRichCommentManual:
                    return true;
                case UnityToTSDK.CGIQeruyChessPlayerInfo:
                    U2TMsgCGIReq query = Read<U2TMsgCGIReq>(request);
                    string uid = CgiField(query, "uid");
                    string name = string.Empty;
                    foreach (TsdkRecords.Record r in TsdkRecords.AllRecords())
                    {
                        name = r.blackUid.ToString() == uid ? r.black : r.whiteUid.ToString() == uid ? r.white : name;
                    }
                    Dictionary<string, object> info = new Dictionary<string, object>
                    {
                        { "uid", name.Length == 0 ? 0 : long.Parse(uid) }, { "nickname", name }, { "surename", name },
                        { "globalname", name }, { "country", 86 }, { "clienttype", 0 }, { "avatarid", 0 }
                    };
                    CgiAnswer(cmdId, 200, MiniJSON.Json.Serialize(info));
                    return true;
            }
            return false;
        }

        // The games of the live shows (tsdk-shows/*.sgf, ids 1001... in the files' name order, as
        // TsdkServer.Live.cs numbers them), the last first: tournament games, whose record is the file;
        // or the games of another folder of SGF files, numbered from firstId, of that kind.
        internal static List<TsdkRecords.Record> ShowRecords(string name = "tsdk-shows", int firstId = 1001, PCChessBookType kind = PCChessBookType.BS)
        {
            string folder = Path.Combine(UnityEngine.Application.persistentDataPath, name);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.sgf") : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            List<TsdkRecords.Record> shows = new List<TsdkRecords.Record>();
            for (int i = files.Length - 1; i >= 0; i--)
            {
                string sgf = File.ReadAllText(files[i]);
                string black = SgfProperty(sgf, "PB", "Black"), white = SgfProperty(sgf, "PW", "White"), result = SgfProperty(sgf, "RE", "0");
                shows.Add(new TsdkRecords.Record
                {
                    id = firstId + i, blackUid = Uin(black), black = black, whiteUid = Uin(white), white = white,
                    winner = result.StartsWith("B") ? 1 : result.StartsWith("W") ? 2 : 0, date = SgfProperty(sgf, "DT", string.Empty),
                    moves = string.Join(" ", Regex.Matches(sgf, @"(?<![A-Za-z])[BW]\[([a-z]*)\]").Cast<Match>().Select(m => m.Groups[1].Value)),
                    komi = double.Parse(SgfProperty(sgf, "KM", "0"), System.Globalization.CultureInfo.InvariantCulture), type = kind, file = sgf,
                });
            }
            return shows;
        }

        // A field of a CGI request's JSON body, as text.
        static string CgiField(U2TMsgCGIReq request, string name)
        {
            Dictionary<string, object> body = MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(request.szData, 0, request.nDataLen)) as Dictionary<string, object>;
            object value;
            return body != null && body.TryGetValue(name, out value) ? Convert.ToString(value) : string.Empty;
        }

        static void CgiAnswer(int cmdId, int httpCode, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            T2UMsgCGIRsp rsp = new T2UMsgCGIRsp();
            rsp.nCmd = cmdId;
            rsp.nHttpCode = httpCode;
            rsp.nDataLen = data.Length;
            rsp.bData = new byte[102400];
            Buffer.BlockCopy(data, 0, rsp.bData, 0, data.Length);
            Answer((int)TSDKToUnity.RspCGI, rsp);
        }
    }
}
