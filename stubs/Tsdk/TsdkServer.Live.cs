// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// live games: the broadcast lists and search, watching a live game, its talk and show info.
// The live games it keeps: three demo games that it creates on first use and plays itself (a
// broadcast, show type 1, and two players' games, show type 2, which the search finds by id), a move
// each time a watcher asks for the show's state (cmd 258), the points in a plain fixed walk over
// the board. The list (252), search by show id (290) and the game's frames (253, PC-server
// NetMessage frames: the game's start and its moves; new moves follow as notifications) come
// from that state. A bet on a live game (from the transit server stand-in) is paid with the
// bettor's beans (the mail part's box). The live room's web services: the situation judge (an
// area count of the board it is sent), the two players' records (from the kept games, see
// TsdkServer.Records.cs) and the bettor's first-time gift (once an account).
using System;
using System.Collections.Generic;
using System.IO;
using RenviNor;
using sellalia;

namespace Tsdk
{
    static partial class TsdkServer
    {
        class LiveShow
        {
            public int showId, showType, roomId;
            public string title, black, white;
            public uint blackUin, whiteUin;
            public readonly List<int> moves = new List<int>();
        }

        static readonly List<LiveShow> s_shows = new List<LiveShow>();

        static List<LiveShow> Shows()
        {
            if (s_shows.Count == 0)
            {
                LiveShow demo = new LiveShow { showId = 1001, showType = 1, roomId = 1001, title = "Demo", black = "DemoBlack", white = "DemoWhite", blackUin = 900001, whiteUin = 900002 };
                for (int i = 0; i < 3; i++)
                {
                    PlayDemoMove(demo);
                }
                s_shows.Add(demo);
                for (int id = 2001; id <= 2002; id++)
                {
                    LiveShow game = new LiveShow { showId = id, showType = 2, roomId = id, title = "Game" + id, black = "Black" + id, white = "White" + id, blackUin = (uint)(900000 + 2 * id), whiteUin = (uint)(900001 + 2 * id) };
                    PlayDemoMove(game);
                    s_shows.Add(game);
                }
            }
            return s_shows;
        }

        // The next point of the walk (37 steps over the 361 points, so no point comes twice),
        // black and white in turn.
        static void PlayDemoMove(LiveShow show)
        {
            int n = show.moves.Count, p = (n * 37 + 60) % 361;
            show.moves.Add(ChessUtil.GetServerSetPiece(p % 19, p / 19, n % 2 == 0 ? StoneColor.SC_BLACK : StoneColor.SC_WHITE));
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
                    bool first = s_session != null && s_betGifted.Add(s_session.uin);
                    if (first) Box().beans += 200000;
                    HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 0 }, { "status", first ? 4 : 1 } });
                    return true;
                case UnityToTSDK.LeaveBroadcast:
                    // The watcher leaves: nothing is sent to it any more, nothing to answer.
                    return true;
            }
            return false;
        }

        static readonly HashSet<uint> s_betGifted = new HashSet<uint>();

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
        // one colour that it touches (of none when it touches both); white has the komi, 7.5.
        static Dictionary<string, object> Judge(Dictionary<string, object> body)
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
            double lead = blackPoints - whitePoints - 7.5;
            return new Dictionary<string, object> { { "result", new string(owner) }, { "boardsize", size }, { "blackpoints", blackPoints },
                { "whitepoints", whitePoints }, { "blackcapture", 0 }, { "whitecapture", 0 }, { "komi", 7.5 },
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

        // The game's frames from the asked sequence on: its start, then each move.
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
            answer.iCurRound = show.moves.Count;
            answer.showSrc.iSrcType = 1;
            answer.showSrc.iSvrID = 1;
            answer.showSrc.iRoomID = show.roomId;
            Answer((int)TSDKMessageEvnet.OnTSDKBroadcastData, answer);
        }

        // The show's state; the demo game plays its next move, sent to the watcher as a
        // notification.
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
                PlayDemoMove(show);
                answer.iCurRound = show.moves.Count;
                answer.stShowSrc.iSrcType = 1;
                answer.stShowSrc.iSvrID = 1;
                answer.stShowSrc.iRoomID = show.roomId;
                List<byte[]> frames = Frames(show);
                T2UMsgNotifyBroadcastDataPara notify = new T2UMsgNotifyBroadcastDataPara();
                notify.stShowKey = request.stShowKey;
                notify.iStartSeq = frames.Count - 1;
                notify.astShowFragment = Fragments();
                notify.astShowFragment[notify.iShowFragmentNum++] = Fragment(frames[frames.Count - 1]);
                Answer((int)TSDKMessageEvnet.OnTSDKNotifyBroadcastData, notify);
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
                return 0;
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
                player.iReserve2 = 27;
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
            info.stShowConfig.iReserve2 = 19;
            info.iCurSeq = show.moves.Count;
            info.iSvrID = 1;
            info.iStatus = 1;
            return info;
        }

        // The game's frames: its start (the players and the rule), then a frame a move.
        static List<byte[]> Frames(LiveShow show)
        {
            List<byte[]> frames = new List<byte[]>();
            proto.CreateGameResponse start = new proto.CreateGameResponse();
            start.error_code = 0;
            start.black_id = show.blackUin;
            start.white_id = show.whiteUin;
            start.game_no = show.showId;
            start.black_player = new proto.PlayerInfo { username = show.black, nickname = show.black, grade = 27, country = 0 };
            start.white_player = new proto.PlayerInfo { username = show.white, nickname = show.white, grade = 27, country = 0 };
            start.game_rule = new proto.GameRule { boardsize = 19, handicap = 0, komi = 650, player_assign = 0, game_type = 0 };
            frames.Add(Frame(MsgTypeID.MTID_LR_CREATE_RELAYGAME, start));
            for (int i = 0; i < show.moves.Count; i++)
            {
                proto.SetPieceResponse move = new proto.SetPieceResponse();
                move.error_code = 0;
                move.set_piece = show.moves[i];
                move.uid = i % 2 == 0 ? show.blackUin : show.whiteUin;
                move.from_source = false;
                move.cut_to_round = 0;
                frames.Add(Frame(MsgTypeID.MTID_SC_SET_PIECE, move));
            }
            return frames;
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
