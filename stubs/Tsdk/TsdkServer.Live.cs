// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// live games: the broadcast lists and search, watching a live game, its talk and show info.
// The live games it shows are made from its data folder: each game record it kept
// (TsdkRecords, a players' game: show type 2, id 2000 + the record's id, which the search finds)
// and each SGF file in <data folder>/tsdk-shows (a broadcast: show type 1, ids 1001... in the
// files' name order; a file <name>.commentary beside one marks the show as having voice
// commentary). A show begins when a stand-in first lists it (its start is kept in
// tsdk-show-starts.txt, so a restart and a second host on the data folder see it at the same move,
// as one server would) and is played out on that clock, a move every MoveSeconds of real time, with
// the record's players, board size, komi, setup stones (an SGF's AB and AW, a kept record's handicap
// stones: the game rule's handicap when they are the client's own handicap stones, else sent at the
// start), the colour of each move and result; a beat after its last move the result is played, its
// commentary ends and its bets are settled (the transit server stand-in, PcServer.Live.cs), after
// which it takes no more bets. The list (252), search by show id (290) and the game's frames (253, PC-server
// NetMessage frames: the game's start, its setup stones, its moves and its result) come from that
// state; the watcher is sent each new frame as a notification when it comes. A bet on a live game
// (from the transit server stand-in) is paid with the bettor's beans (the mail part's box). The
// live room's web services: the situation judge (an area count of the board it is sent, with the
// komi of the show being watched or of the record replayed), the two players' records (from the
// kept games, see TsdkServer.Records.cs), the bettor's first-time gift (once an account, kept in
// tsdk-bet-gifts.txt), the bettor's settled bets (kept in tsdk-bets.txt) and the room's collect
// (the show's record into the account's favourites). The players' dan is the one kept for them
// (TsdkPlayers).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using RenviNor;
using sellalia;

namespace Tsdk
{
    static partial class TsdkServer
    {
        class LiveShow
        {
            public int showId, showType, roomId, size = 19;
            public string title, black, white;
            public uint blackUin, whiteUin;
            // The whole game's moves; the komi in points; the result (0 draw, 1 black, 2 white) and
            // its margin in hundredths of a point (-1: won by resignation).
            public readonly List<int> moves = new List<int>();
            // The stones set on the board before the first move (an SGF's AB and AW, a record's handicap stones).
            public readonly List<int> setup = new List<int>();
            public double komi;
            public int winner, points = -1;
            // The show has voice commentary.
            public bool hasCommentary;
            // When it began on the stand-in's clock; its bets are settled once it is over.
            public DateTime start;
            public bool settled;
        }

        const int MoveSeconds = 2;

        static readonly List<LiveShow> s_shows = new List<LiveShow>();
        static Timer s_clock;
        // The show the watcher is in (none after it leaves) and the next frame it is to be sent.
        static LiveShow s_watched;
        static int s_sent;
        // The komi of the record last opened for replay (its download, TsdkServer.Records.cs).
        static double s_replayedKomi = 7.5;

        // The shows of the data folder; a record or file not listed before begins at its kept start,
        // else now.
        static List<LiveShow> Shows()
        {
            foreach (TsdkRecords.Record r in TsdkRecords.Records())
            {
                LiveShow show = NewShow(2000 + (int)r.id, 2, r.black + " - " + r.white, r.black, r.white);
                if (show != null)
                {
                    show.blackUin = Player(r.black, r.blackUid);
                    show.whiteUin = Player(r.white, r.whiteUid);
                    show.komi = r.komi;
                    show.winner = r.winner;
                    show.size = r.size;
                    show.setup.AddRange(r.setup.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => ChessUtil.GetServerSetPiece(p[0] - 'a', p[1] - 'a', StoneColor.SC_BLACK)));
                    AddMoves(show, r.moves.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            string folder = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-shows");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.sgf") : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            for (int i = 0; i < files.Length; i++)
            {
                string sgf = File.ReadAllText(files[i]);
                string black = SgfProperty(sgf, "PB", "Black"), white = SgfProperty(sgf, "PW", "White");
                LiveShow show = NewShow(1001 + i, 1, SgfProperty(sgf, "GN", SgfProperty(sgf, "EV", black + " - " + white)), black, white);
                if (show != null)
                {
                    show.blackUin = Find(black, null).uin;
                    show.whiteUin = Find(white, null).uin;
                    show.size = int.Parse(SgfProperty(sgf, "SZ", "19"));
                    show.komi = double.Parse(SgfProperty(sgf, "KM", "0"), CultureInfo.InvariantCulture);
                    // RE[B+3.5], RE[W+R], RE[0] or RE[Draw].
                    Match result = Regex.Match(SgfProperty(sgf, "RE", "0"), @"^([BW])\+(\d+(\.\d+)?)?");
                    show.winner = !result.Success ? 0 : result.Groups[1].Value == "B" ? 1 : 2;
                    show.points = result.Groups[2].Success ? (int)(100 * double.Parse(result.Groups[2].Value, CultureInfo.InvariantCulture)) : -1;
                    show.hasCommentary = File.Exists(Path.ChangeExtension(files[i], ".commentary"));
                    // The setup stones (AB[dd][pp], AW[..]), then the moves in order, each in its own
                    // colour (white first after a handicap); a pass (B[] or B[tt]) plays no stone.
                    foreach (Match set in Regex.Matches(sgf, @"(?<![A-Za-z])A([BW])((\s*\[[a-s]{2}\])+)"))
                    {
                        foreach (Match point in Regex.Matches(set.Groups[2].Value, @"\[([a-s]{2})\]"))
                        {
                            show.setup.Add(ChessUtil.GetServerSetPiece(point.Groups[1].Value[0] - 'a', point.Groups[1].Value[1] - 'a', set.Groups[1].Value == "B" ? StoneColor.SC_BLACK : StoneColor.SC_WHITE));
                        }
                    }
                    Match[] moves = Regex.Matches(sgf, @"(?<![A-Za-z])([BW])\[([a-z]*)\]").Cast<Match>().ToArray();
                    AddMoves(show, moves.Select(m => m.Groups[2].Value).ToArray(), moves.Select(m => m.Groups[1].Value == "B").ToArray());
                }
            }
            if (s_clock == null)
            {
                s_clock = new Timer(state => Tick(), null, 250, 250);
            }
            return s_shows;
        }

        // A show with that id, made now unless there is one already (then null).
        static LiveShow NewShow(int showId, int showType, string title, string black, string white)
        {
            if (s_shows.Exists(s => s.showId == showId))
            {
                return null;
            }
            LiveShow show = new LiveShow { showId = showId, showType = showType, roomId = showId, title = title, black = black, white = white, start = StartOf(showId) };
            s_shows.Add(show);
            return show;
        }

        // When the show began: the time kept for it in tsdk-show-starts.txt ("id<TAB>ticks", the
        // first line of an id counts), else now, which is kept there.
        static DateTime StartOf(int showId)
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-show-starts.txt");
            string kept = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).FirstOrDefault(l => l.StartsWith(showId + "\t"));
            if (kept != null)
            {
                return new DateTime(long.Parse(kept.Split('\t')[1]), DateTimeKind.Utc);
            }
            DateTime now = DateTime.UtcNow;
            File.AppendAllText(file, showId + "\t" + now.Ticks + "\n");
            return now;
        }

        // From SGF points ("pd"), each black where black says so, else black and white in turn
        // (white first after two or more setup stones: a handicap); an empty point is a pass.
        static void AddMoves(LiveShow show, string[] points, bool[] black = null)
        {
            for (int n = 0; n < points.Length; n++)
            {
                if (points[n].Length == 2 && points[n] != "tt")
                {
                    show.moves.Add(ChessUtil.GetServerSetPiece(points[n][0] - 'a', points[n][1] - 'a', (black == null ? (n + (show.setup.Count > 1 ? 1 : 0)) % 2 == 0 : black[n]) ? StoneColor.SC_BLACK : StoneColor.SC_WHITE));
                }
            }
        }

        // A record's player is a player this server knows (its profile opens), with the record's uid.
        static uint Player(string name, uint uid)
        {
            if (!s_accounts.ContainsKey(name))
            {
                s_accounts[name] = new Account { name = name, uin = uid, registerTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
            }
            return uid;
        }

        // A property of the SGF's first node, else the fallback.
        static string SgfProperty(string sgf, string name, string fallback)
        {
            Match m = Regex.Match(sgf, @"(?<![A-Z])" + name + @"\[([^\]]*)\]");
            return m.Success && m.Groups[1].Value.Trim().Length > 0 ? m.Groups[1].Value.Trim() : fallback;
        }

        // The moves played so far on the stand-in's clock.
        static int Played(LiveShow show)
        {
            return Math.Min(show.moves.Count, (int)((DateTime.UtcNow - show.start).TotalSeconds / MoveSeconds));
        }

        // A beat after its last move the game is over.
        static bool Over(LiveShow show)
        {
            return (DateTime.UtcNow - show.start).TotalSeconds >= (show.moves.Count + 1) * MoveSeconds;
        }

        // The stand-in's clock: the watcher is sent the frames that came since it was last sent
        // any, and the bets of a show that is over are settled.
        static void Tick()
        {
            List<LiveShow> over = new List<LiveShow>();
            lock (s_lock)
            {
                foreach (LiveShow show in s_shows)
                {
                    if (!show.settled && Over(show))
                    {
                        show.settled = true;
                        over.Add(show);
                        if (show == s_watched && show.hasCommentary)
                        {
                            VoiceRoomChanged(show);
                        }
                    }
                }
                List<byte[]> frames = s_watched == null ? new List<byte[]>() : Frames(s_watched);
                if (frames.Count > s_sent)
                {
                    T2UMsgNotifyBroadcastDataPara notify = new T2UMsgNotifyBroadcastDataPara();
                    notify.stShowKey.iGameID = GameDefine.GameId;
                    notify.stShowKey.iShowType = s_watched.showType;
                    notify.stShowKey.iShowID = s_watched.showId;
                    notify.iStartSeq = s_sent;
                    notify.astShowFragment = Fragments();
                    for (; s_sent < frames.Count && notify.iShowFragmentNum < 100; s_sent++)
                    {
                        notify.astShowFragment[notify.iShowFragmentNum++] = Fragment(frames[s_sent]);
                    }
                    Answer((int)TSDKMessageEvnet.OnTSDKNotifyBroadcastData, notify);
                }
            }
            // Outside the lock: the transit server takes its own lock before it asks this one.
            foreach (LiveShow show in over)
            {
                PcServer.SettleBets(show.roomId, show.winner);
            }
        }

        static LiveShow FindShow(int showId)
        {
            return Shows().Find(s => s.showId == showId);
        }

        // True when the request is one of this part's.
        static bool ServeLive(int cmdId, byte[] request)
        {
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.BroadcastList:
                    OnBroadcastList(Read<U2TMsgBroadcastList>(request));
                    return true;
                case UnityToTSDK.SearchBroadcast:
                    OnSearchBroadcast(Read<U2TMsgSearchBroadcast>(request));
                    return true;
                case UnityToTSDK.BroadcastData:
                    OnBroadcastData(Read<U2TMsgBroadcastDataPara>(request));
                    return true;
                case UnityToTSDK.FetchShowInfo:
                    OnFetchShowInfo(Read<U2TMsgFetchShowInfoPara>(request));
                    return true;
                case UnityToTSDK.CGIJudgeSituation:
                    HallAnswerCGI(cmdId, Judge(HallCGIBody(request)));
                    return true;
                case UnityToTSDK.CGIRequest2PlayerInfo:
                    Dictionary<string, object> pair = HallCGIBody(request);
                    uint white = Convert.ToUInt32(pair["whiteid"]), black = Convert.ToUInt32(pair["blackid"]);
                    HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 0 }, { "white", MatchInfo(white, black) }, { "black", MatchInfo(black, white) } });
                    return true;
                case UnityToTSDK.CGIRequestMobileBetAwardFirstTime:
                    // 4: the gift is given now; 1: this account had it already.
                    string gifts = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-bet-gifts.txt");
                    bool first = s_session != null && !(File.Exists(gifts) ? File.ReadAllLines(gifts) : new string[0]).Contains(s_session.uin.ToString());
                    if (first)
                    {
                        Box().beans += 200000;
                        File.AppendAllText(gifts, s_session.uin + "\n");
                    }
                    HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 0 }, { "status", first ? 4 : 1 } });
                    return true;
                case UnityToTSDK.CGIRequestBetHistory:
                    // The asker's settled bets, the latest first, 30 a page (optype is the page).
                    Dictionary<string, object> asked = HallCGIBody(request);
                    int page = Math.Max(1, Convert.ToInt32(asked["optype"]));
                    List<object> history = BetHistory().Where(l => l[0] == Convert.ToString(asked["uid"])).Reverse()
                        .Skip(30 * (page - 1)).Take(30).Select(l => MiniJSON.Json.Deserialize(l[1])).ToList();
                    HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 0 }, { "betlist", history } });
                    return true;
                case UnityToTSDK.AddFavoriteChess:
                    // The live room and the records screen collect a record into the account's
                    // favourites (the records screen's favourites tab, TsdkRecords, as the web
                    // service's add); 0 done, 1 no such record or the favourites full.
                    U2TMsgAddFavoriteChess add = Read<U2TMsgAddFavoriteChess>(request);
                    bool collected = s_session != null && TsdkRecords.AddFavorite(s_session.uin.ToString(), (long)add.ullChessID) == 0;
                    T2UMsgAddFavoriteChess added = new T2UMsgAddFavoriteChess();
                    added.iResultID = collected ? 0 : 1;
                    added.szDesc = new byte[128];
                    Answer((int)TSDKMessageEvnet.OnTSDKAddFavoriteChess, added);
                    return true;
                case UnityToTSDK.LeaveBroadcast:
                    // The watcher leaves: nothing is sent to it any more, nothing to answer.
                    s_watched = null;
                    return true;
            }
            return false;
        }

        static string BetsFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-bets.txt");
        }

        // The settled bets: lines "uid<TAB>the history entry (JSON)".
        internal static List<string[]> BetHistory()
        {
            return (File.Exists(BetsFile()) ? File.ReadAllLines(BetsFile()) : new string[0]).Select(l => l.Split(new[] { '\t' }, 2)).ToList();
        }

        // A settled bet (the transit server stand-in settles it): what it pays back goes to the
        // bettor's beans, and the bet goes into the bettor's history.
        internal static void KeepBet(uint uin, long paid, Dictionary<string, object> entry)
        {
            lock (s_lock)
            {
                Box(uin).beans += paid;
                SaveBoxes();
                File.AppendAllText(BetsFile(), uin + "\t" + MiniJSON.Json.Serialize(entry) + "\n");
            }
        }

        // A player's kept games: wins, losses and wins against the other player.
        static Dictionary<string, object> MatchInfo(uint uid, uint other)
        {
            int win = 0, lose = 0, otherWin = 0;
            foreach (TsdkRecords.Record r in TsdkRecords.Records().FindAll(r => r.winner != 0 && (r.blackUid == uid || r.whiteUid == uid)))
            {
                bool won = (r.winner == 1) == (r.blackUid == uid);
                win += won ? 1 : 0;
                lose += won ? 0 : 1;
                otherWin += won && (r.blackUid == other || r.whiteUid == other) ? 1 : 0;
            }
            return new Dictionary<string, object> { { "win", win }, { "lose", lose }, { "otherwin", otherWin } };
        }

        // The board's area count: a stone is its colour's point, an empty region is the point of the
        // one colour that it touches (of none when it touches both); white has the komi of the show
        // being watched, else of the record opened for replay, else the 7.5 of this stand-in's own
        // games (gameKomi: the komi of the game judged, when its caller knows it).
        static Dictionary<string, object> Judge(Dictionary<string, object> body, double? gameKomi = null)
        {
            int size = Convert.ToInt32(body["boardsize"]);
            char[] board = ((string)body["board"]).ToCharArray(), owner = (char[])board.Clone();
            for (int start = 0; start < board.Length; start++)
            {
                if (board[start] != '0' || owner[start] != '0') continue;
                List<int> region = new List<int> { start };
                int touches = 0;
                owner[start] = '?';
                for (int i = 0; i < region.Count; i++)
                {
                    int p = region[i], x = p % size;
                    foreach (int q in new[] { x > 0 ? p - 1 : -1, x < size - 1 ? p + 1 : -1, p - size, p + size })
                    {
                        if (q < 0 || q >= board.Length) continue;
                        if (board[q] != '0') touches |= board[q] - '0';
                        else if (owner[q] == '0') { owner[q] = '?'; region.Add(q); }
                    }
                }
                foreach (int p in region) owner[p] = touches == 1 || touches == 2 ? (char)('0' + touches) : '0';
            }
            int blackPoints = Array.FindAll(owner, c => c == '1').Length, whitePoints = Array.FindAll(owner, c => c == '2').Length;
            double komi = gameKomi ?? (s_watched != null ? s_watched.komi : s_replayedKomi);
            double lead = blackPoints - whitePoints - komi;
            return new Dictionary<string, object> { { "result", new string(owner) }, { "boardsize", size }, { "blackpoints", blackPoints },
                { "whitepoints", whitePoints }, { "blackcapture", 0 }, { "whitecapture", 0 }, { "komi", komi },
                { "winner", lead > 0 ? 1 : 2 }, { "winnerpoint", Math.Abs(lead) } };
        }

        // One page per asked show type, in the slot it was asked in.
        static void OnBroadcastList(U2TMsgBroadcastList request)
        {
            T2UMsgBroadcastList answer = new T2UMsgBroadcastList();
            answer.szTransparent = request.szTransparent;
            answer.iGameID = request.iGameID;
            answer.iShowTypeNum = request.iShowTypeNum;
            answer.astFetchResult = new TFetchResult[8];
            for (int slot = 0; slot < 8; slot++)
            {
                TFetchInfo asked = request.astFetchInfo[slot];
                List<LiveShow> shows = Shows().FindAll(s => s.showType == asked.iShowType && asked.iShowType != 0);
                TFetchResult result = new TFetchResult();
                result.iShowType = asked.iShowType;
                result.iStartIndex = asked.iStartIndex;
                result.astShowInfo = new TShowInfo[30];
                for (int i = 0; i < 30; i++)
                {
                    int index = asked.iStartIndex + i;
                    result.astShowInfo[i] = ShowInfo(i < asked.iShowInfoNum && index < shows.Count ? shows[index] : null);
                    result.iShowInfoNum += i < asked.iShowInfoNum && index < shows.Count ? 1 : 0;
                }
                result.iShowInfoTotalNum = shows.Count;
                answer.astFetchResult[slot] = result;
            }
            Answer((int)TSDKMessageEvnet.OnTSDKBroadcastList, answer);
        }

        // The shows of the asked type whose id is one of the keys.
        static void OnSearchBroadcast(U2TMsgSearchBroadcast request)
        {
            T2UMsgSearchBroadcast answer = new T2UMsgSearchBroadcast();
            answer.iGameID = request.iGameID;
            answer.iShowType = request.iShowType;
            answer.iSearchType = request.iSearchType;
            answer.iKeyNum = request.iKeyNum;
            answer.Key = request.Key;
            answer.szTransparent = new byte[32];
            answer.astShowInfo = new TShowInfo[30];
            for (int i = 0; i < 30; i++)
            {
                answer.astShowInfo[i] = ShowInfo(null);
            }
            for (int k = 0; k < Math.Min(request.iKeyNum, 4); k++)
            {
                LiveShow show = FindShow(request.Key[k]);
                if (show != null && show.showType == request.iShowType)
                {
                    answer.astShowInfo[answer.iShowInfoNum++] = ShowInfo(show);
                }
            }
            Answer((int)TSDKMessageEvnet.OnTSDKWatchChessSearchData, answer);
        }

        // The game's frames from the asked sequence on: its start, then each move so far; the asker
        // watches the show from now on.
        static void OnBroadcastData(U2TMsgBroadcastDataPara request)
        {
            LiveShow show = FindShow(request.stShowKey.iShowID);
            T2UMsgBroadcastDataPara answer = new T2UMsgBroadcastDataPara();
            answer.szTransparent = request.szTransparent;
            answer.stShowKey = request.stShowKey;
            answer.showSrc = request.showSrc;
            answer.astShowFragment = Fragments();
            answer.astVoiceRoomStatus = new WQVoiceRoomStatus[16];
            if (show == null)
            {
                answer.iResultID = 1;
                Answer((int)TSDKMessageEvnet.OnTSDKBroadcastData, answer);
                return;
            }
            List<byte[]> frames = Frames(show);
            int start = Math.Max(0, request.iStartSeq);
            answer.iStartSeq = start;
            for (int seq = start; seq < frames.Count && answer.iShowFragmentNum < 100; seq++)
            {
                answer.astShowFragment[answer.iShowFragmentNum++] = Fragment(frames[seq]);
            }
            answer.iLastSeq = frames.Count - 1;
            answer.iCurRound = Played(show);
            s_watched = show;
            s_sent = frames.Count;
            answer.showSrc.iSrcType = 1;
            answer.showSrc.iSvrID = 1;
            answer.showSrc.iRoomID = show.roomId;
            Answer((int)TSDKMessageEvnet.OnTSDKBroadcastData, answer);
            EnterVoiceRoom(show, request.stShowKey);
        }

        // The show's state: the moves played and whether it is over (3) or goes on (1).
        static void OnFetchShowInfo(U2TMsgFetchShowInfoPara request)
        {
            LiveShow show = FindShow(request.stShowKey.iShowID);
            T2UMsgFetchShowInfoPara answer = new T2UMsgFetchShowInfoPara();
            answer.iResultID = show == null ? 1 : 0;
            answer.stShowKey = request.stShowKey;
            answer.szTips = new byte[256];
            answer.szTransparent = new byte[32];
            if (show != null)
            {
                answer.iCurRound = Played(show);
                answer.iStatus = Over(show) ? 3 : 1;
                answer.stShowSrc.iSrcType = 1;
                answer.stShowSrc.iSvrID = 1;
                answer.stShowSrc.iRoomID = show.roomId;
            }
            Answer((int)TSDKMessageEvnet.OnTSDKOnFetchShowInfo, answer);
        }

        // A bet on a live game (the transit server's MobileBetRequest): the amount is taken from the
        // bettor's beans; 0, or NEC_SC_BET_MONEY_INSUFFICIENT when they have fewer.
        internal static int Bet(uint uin, int amount)
        {
            lock (s_lock)
            {
                MailBox box = Box(uin);
                if (amount <= 0 || box.beans < amount)
                {
                    return (int)SC_MOBILE_BET_ErrorCode.NEC_SC_BET_MONEY_INSUFFICIENT;
                }
                box.beans -= amount;
                SaveBoxes();
                return 0;
            }
        }

        // True when no live game of that room goes on (it is over and its bets are settled, or
        // there is none): a bet on it is refused.
        internal static bool IsOver(int roomNo)
        {
            lock (s_lock)
            {
                LiveShow show = Shows().Find(x => x.roomId == roomNo);
                return show == null || Over(show);
            }
        }

        // True when uid plays black in the live game of that room.
        internal static bool IsBlack(int roomNo, long uid)
        {
            lock (s_lock)
            {
                LiveShow show = Shows().Find(x => x.roomId == roomNo);
                return show != null && show.blackUin == uid;
            }
        }

        // The name of the account with that uin (its number when it has none here).
        internal static string Name(long uin)
        {
            lock (s_lock)
            {
                foreach (Account account in s_accounts.Values)
                {
                    if (account.uin == uin) return account.name;
                }
                return uin.ToString();
            }
        }

        // The black and white players' names of the live game of that room.
        internal static string[] Players(int roomNo)
        {
            lock (s_lock)
            {
                LiveShow show = Shows().Find(x => x.roomId == roomNo);
                return show == null ? new[] { string.Empty, string.Empty } : new[] { show.black, show.white };
            }
        }

        static TShowInfo ShowInfo(LiveShow show)
        {
            TShowInfo info = new TShowInfo();
            info.stShowConfig.szTitle = Bytes(show == null ? string.Empty : show.title, 128);
            info.stShowConfig.szExtInfo = new byte[64];
            info.stShowConfig.astPlayerInfo = new TPlayerInfo[10];
            for (int i = 0; i < 10; i++)
            {
                string nick = show == null || i > 1 ? string.Empty : i == 0 ? show.black : show.white;
                TPlayerInfo player = new TPlayerInfo();
                player.szNick = Bytes(nick, 32);
                player.nNickLen = (short)nick.Length;
                player.szAlbum = new byte[256];
                player.szExtInfo = new byte[32];
                player.iReserve1 = i == 1 ? 1 : 2;
                player.iReserve2 = nick.Length == 0 ? 0 : TsdkPlayers.Of(nick).dan;
                player.dwUin = show == null || i > 1 ? 0 : i == 0 ? show.blackUin : show.whiteUin;
                info.stShowConfig.astPlayerInfo[i] = player;
            }
            if (show == null)
            {
                return info;
            }
            info.stShowConfig.stShowKey.iGameID = GameDefine.GameId;
            info.stShowConfig.stShowKey.iShowType = show.showType;
            info.stShowConfig.stShowKey.iShowID = show.showId;
            info.stShowConfig.stShowSrc.iSrcType = 1;
            info.stShowConfig.stShowSrc.iSvrID = 1;
            info.stShowConfig.stShowSrc.iRoomID = show.roomId;
            info.stShowConfig.nTitleLen = (short)show.title.Length;
            info.stShowConfig.nPlayerNum = 2;
            info.stShowConfig.iReserve2 = show.size;
            // The ext info starts with the id of the show's record (a players' game's kept record,
            // a broadcast's file), which the room collects.
            BitConverter.GetBytes((long)(show.showType == 2 ? show.showId - 2000 : show.showId)).CopyTo(info.stShowConfig.szExtInfo, 0);
            info.stShowConfig.nExtInfoLen = 8;
            info.iCurSeq = Played(show);
            info.iSvrID = 1;
            info.iStatus = Over(show) ? 3 : 1;
            return info;
        }

        // The game's frames: its start (the players and the rule), a frame a move played so far, and
        // its result once it is over.
        static List<byte[]> Frames(LiveShow show)
        {
            List<byte[]> frames = new List<byte[]>();
            proto.CreateGameResponse start = new proto.CreateGameResponse();
            start.error_code = 0;
            start.black_id = show.blackUin;
            start.white_id = show.whiteUin;
            start.game_no = show.showId;
            start.black_player = new proto.PlayerInfo { username = show.black, nickname = show.black, grade = TsdkPlayers.Of(show.black).dan, country = 0 };
            start.white_player = new proto.PlayerInfo { username = show.white, nickname = show.white, grade = TsdkPlayers.Of(show.white).dan, country = 0 };
            // Black setup stones on the client's own handicap points are sent as the rule's handicap,
            // which the client sets up itself (as no move); other setup stones are sent as stones.
            int handicap = ClientHandicap(show) ? show.setup.Count : 0;
            start.game_rule = new proto.GameRule { boardsize = show.size, handicap = handicap, komi = (int)Math.Round(show.komi * 100), player_assign = 0, game_type = 0 };
            frames.Add(Frame(MsgTypeID.MTID_LR_CREATE_RELAYGAME, start));
            if (show.setup.Count > 0 && handicap == 0)
            {
                proto.SetSequencePieceResponse setup = new proto.SetSequencePieceResponse { error_code = 0, uid = show.blackUin };
                setup.sequence_piece.AddRange(show.setup);
                frames.Add(Frame(MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_OTHER, setup));
            }
            for (int i = 0; i < Played(show); i++)
            {
                int x = 0, y = 0;
                StoneColor color = StoneColor.SC_NONE;
                ChessUtil.ParseServerSetPiece(show.moves[i], ref x, ref y, ref color);
                proto.SetPieceResponse move = new proto.SetPieceResponse();
                move.error_code = 0;
                move.set_piece = show.moves[i];
                move.uid = color == StoneColor.SC_BLACK ? show.blackUin : show.whiteUin;
                move.from_source = false;
                move.cut_to_round = 0;
                frames.Add(Frame(MsgTypeID.MTID_SC_SET_PIECE, move));
            }
            if (Over(show))
            {
                proto.SetLiveResultResponse result = new proto.SetLiveResultResponse();
                result.error_code = 0;
                result.uid = show.winner == 2 ? show.whiteUin : show.blackUin;
                result.room_no = show.roomId;
                result.winner = show.winner;
                result.points = show.points;
                result.from_source = false;
                frames.Add(Frame(MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER, result));
            }
            return frames;
        }

        // True when the show's setup stones are the black stones the client sets up for a handicap
        // of their count on the show's board (2 to 9 stones on the client's handicap points).
        static bool ClientHandicap(LiveShow show)
        {
            BoardData board = new BoardData();
            board.Init((BoardSize)show.size, show.setup.Count);
            BoardSize size = BoardSize.BS_19;
            BoardCell[,] cells = null;
            StoneColor next = StoneColor.SC_NONE;
            board.GetData(ref size, ref cells, ref next);
            return show.setup.Count > 1 && show.setup.All(stone =>
            {
                int x = 0, y = 0;
                StoneColor color = StoneColor.SC_NONE;
                ChessUtil.ParseServerSetPiece(stone, ref x, ref y, ref color);
                return color == StoneColor.SC_BLACK && cells[y, x].stone == StoneColor.SC_BLACK;
            });
        }

        static byte[] Frame<T>(MsgTypeID id, T body)
        {
            NetMessage message = new NetMessage();
            message.setMsgTypeID((short)id);
            message.setProto(body);
            return message.toBytes();
        }

        static TShowFragment[] Fragments()
        {
            TShowFragment[] fragments = new TShowFragment[100];
            for (int i = 0; i < 100; i++)
            {
                fragments[i].szFragment = new byte[1024];
            }
            return fragments;
        }

        static TShowFragment Fragment(byte[] frame)
        {
            TShowFragment fragment = new TShowFragment();
            fragment.nFragmentLen = frame.Length;
            fragment.szFragment = new byte[1024];
            Buffer.BlockCopy(frame, 0, fragment.szFragment, 0, frame.Length);
            return fragment;
        }
    }
}
