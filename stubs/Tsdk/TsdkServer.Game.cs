// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// online and AI games: quick match (the server seats its own opponent; the player ready again after
// a game starts the next), moves on the board the
// server keeps (the opponent and the AI play the first legal point), pass, resign, draw, counting
// (asked or forced) and its settlement, take-back (the opponent agrees), room chat, the situation judge
// (web service), the game master's calls, sitting down, an AI game's end, leaving. A friend
// room's game is played between its two
// players' hosts on the same notices (TsdkServer.FriendRoom.cs). A finished game goes to the
// records store. An unfinished one is kept in the data folder and locks the player's room: the
// hall's lock query is told so, and the room entered again gets the game's status (moves) synced. The boards are the
// program's own sellalia.BoardData, so the server's rules are the client's.
using System.Collections.Generic;
using RenviNor;
using sellalia;
using ZalnoMex;

namespace Tsdk
{
    static partial class TsdkServer
    {
        // The opponent that the server seats in a quick match when no other player waits.
        const string OpponentName = "对手";

        // The game in play: the board, the next sync number, the seats (0 the player, 1 the
        // opponent) and whether it has ended.
        static BoardData s_board;
        static int s_seq;
        static bool s_over;
        // The moves of the game in play, as SGF points ("tt" a pass), for the take-back and the record.
        static List<string> s_moves = new List<string>();
        // The scene the game is played in and the player whose game it is.
        static int s_sceneId;
        static uint s_gameUin;
        // The seat that has black: 0 in the server's games, the rule's in a friend room's.
        static int s_blackSeat;
        // White's komi in points: 7.5 (3.75 stones) in the server's games, the rule's in a friend room's.
        static float s_komi;

        // True when the request is one of this part's.
        static bool ServeGame(int cmdId, byte[] request)
        {
            switch (cmdId)
            {
                case (int)NECmd.NEC_CMDID_QBW2U_SCENECLIENT_QUICKENTERGAME:
                    OnQuickEnterGame(Read<U2TMsgQuickEnterGame>(request));
                    return true;
                case (int)UnityToTSDK.SendGameMessage:
                    U2TMsgGameMessage message = Read<U2TMsgGameMessage>(request);
                    ReqMsgTV req = new ReqMsgTV();
                    int used = 0;
                    byte[] body = message.messageBody;
                    if (req.unpack(ref body, message.msgBodyLen, ref used, 0) == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        OnGameRequest(req);
                    }
                    return true;
                case (int)TSDK_ENGINE_CMD.U2T_MSG_AI_INIT_REQ:
                    OnAIInit(Read<U2TMsgAIServerInitReq>(request));
                    return true;
                case (int)TSDK_ENGINE_CMD.U2T_MSG_AI_MOVE_REQ:
                    U2TMsgAIPlayerMoveReq move = Read<U2TMsgAIPlayerMoveReq>(request);
                    // chFlag 1 is the player's pass (chColor the player's colour): the AI is to move.
                    if (s_ai != null && move.chFlag == 1)
                    {
                        s_ai.board.SetCurrStone(move.chColor == (byte)StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
                    }
                    if (s_ai != null && (move.chFlag == 1 || s_ai.PlaceAt(move.X, move.Y, (StoneColor)move.chColor)))
                    {
                        AIMove(move.dwUin, move.iGameTag, move.iRound + 1, move.iSeq);
                    }
                    return true;
                case (int)UnityToTSDK.ReqAIMove:
                    U2TMsgReqAIMoveReq ask = Read<U2TMsgReqAIMoveReq>(request);
                    AIMove(ask.dwUin, ask.iGameTag, ask.iRound + 1, ask.iSeq);
                    return true;
                case (int)UnityToTSDK.AILeaveGame:
                    // The AI game is over (the client sends its result and shows it itself): the
                    // engine's game of that tag ends; nothing is answered.
                    if (s_ai != null && s_ai.tag == Read<U2TMsgAILeaveGameReq>(request).iGameTag)
                    {
                        s_ai = null;
                    }
                    return true;
                case (int)ECmdIDU2T.U2T_SIT_DOWN:
                    // The player sits down in the room (after an AI game, to wait for the next):
                    // at seat 0, the player's seat in the server's rooms (a friend room's seat is
                    // served in TsdkServer.FriendRoom.cs).
                    Answer((int)TSDKMessageEvnet.OnTSDKUserEnter, UserEnter(s_session.uin, s_session.name, 0));
                    return true;
                case (int)TSDK_ENGINE_CMD.U2T_MSG_AISET_GAMEINFO_REQ:
                    U2TMsgSetGameInfoReq info = Read<U2TMsgSetGameInfoReq>(request);
                    T2UMsgAISetGameInfo set = new T2UMsgAISetGameInfo();
                    set.dwUin = info.dwUin;
                    set.iGameTag = info.iGameTag;
                    Answer((int)TSDKMessageEvnet.OnTSDKAISetGameInfo, set);
                    return true;
                case (int)TSDK_ENGINE_CMD.U2T_MSG_CHAT_REQ:
                    // A chat line, emoticon or phrase of the room: every player of the room (here
                    // the sender) gets it from the sender's seat.
                    U2TMsgChatMessage chat = Read<U2TMsgChatMessage>(request);
                    T2UMsgChatMessage line = new T2UMsgChatMessage();
                    line.iSrcPlayerId = (int)s_session.uin;
                    line.nType = chat.nType;
                    line.nTalkID = chat.nTalkID;
                    line.nMsgLength = (short)(chat.msgBodyLen + 1);
                    line.messageBody = chat.messageBody;
                    line.nickName = Bytes(s_session.name, 64);
                    line.nNickLen = (short)System.Text.Encoding.UTF8.GetByteCount(s_session.name);
                    Answer((int)TSDKMessageEvnet.OnTSDKChatFace, line);
                    return true;
                case (int)UnityToTSDK.CGIJudgeSituation:
                    // The situation of the game in play: the area count of the server's board, or
                    // of the asked board in a game against the AI (with that game's komi); the answer
                    // names the asked type.
                    Dictionary<string, object> judged = HallCGIBody(request);
                    if (s_board == null && s_ai != null)
                    {
                        HallAnswerCGI(cmdId, new Dictionary<string, object>(Judge(judged, s_ai.board.komi() / 100.0)) { ["type"] = judged["type"] });
                    }
                    else if (s_board != null)
                    {
                        int n = (int)s_board.size();
                        char[] owner = new string('0', n * n).ToCharArray();
                        int[] area = Area(owner);
                        float lead = area[1] - area[2] - s_komi;
                        CgiAnswer(cmdId, 200, MiniJSON.Json.Serialize(new Dictionary<string, object>
                        {
                            { "blackpoints", area[1] }, { "whitepoints", area[2] }, { "blackcapture", s_board.blackTaken() },
                            { "whitecapture", s_board.whiteTaken() }, { "winner", lead > 0 ? 1 : 2 }, { "winnerpoint", System.Math.Abs(lead) },
                            { "komi", s_komi }, { "boardsize", n }, { "result", new string(owner) }, { "type", judged["type"] }
                        }));
                    }
                    // Without a game in play the board is a live or record one: TsdkServer.Live.cs judges it.
                    return s_board != null || s_ai != null;
                case (int)UnityToTSDK.REQ_CGI_CallGMUncivilizedLanguage:
                    // A report of the opponent's chat: accepted, kept in the log of the data folder.
                    U2TMsgCGIReq report = Read<U2TMsgCGIReq>(request);
                    System.IO.File.AppendAllText(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-gm-reports.txt"),
                        System.Text.Encoding.UTF8.GetString(report.szData, 0, report.nDataLen) + "\n");
                    GMAnswer(cmdId, s_session.uin);
                    return true;
                case (int)U2T_TSDKCmdId.CMD_U2T_REQ_LEAVE_ROOM:
                    // The player's seat is freed; a game still in play was resigned just before.
                    s_board = null;
                    KeepGame();
                    Answer((int)TSDKMessageEvnet.OnTSDKLeaveRoom, new T2UMsgLeaveRoom());
                    return true;
                case (int)UnityToTSDK.ReqReady:
                    // Ready for another game after a quick match's (a friend room's is served in
                    // TsdkServer.FriendRoom.cs): the server's opponent stays and the next game
                    // starts in the same scene, as the match's first did.
                    if (s_board != null && s_over)
                    {
                        OnQuickEnterGame(new U2TMsgQuickEnterGame { sceneId = s_sceneId });
                    }
                    return true;
                case (int)HallMessageCmdType.U2T_MSG_UNLOCK_TO_RELOGIN_MAINSERVER:
                    // The player takes up the locked game again: the server has the client's room
                    // sync the game's status.
                    if (HeldGame())
                    {
                        ForceSync();
                    }
                    return true;
            }
            return false;
        }

        // Quick match: the room is entered, the player sits at seat 0 with black, the server seats
        // its opponent at seat 1, sets the rule of the scene (its board's lines) and starts the game.
        static void OnQuickEnterGame(U2TMsgQuickEnterGame request)
        {
            if (s_session == null)
            {
                return;
            }
            // The player's unfinished game: its room is entered again and the client syncs it.
            bool held = HeldGame();
            if (!held)
            {
                NewGame(request.sceneId, new string[0]);
                KeepGame();
            }
            TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKRoomSuccess, new byte[0]);
            Answer((int)TSDKMessageEvnet.OnTSDKUserEnter, UserEnter(s_session.uin, s_session.name, 0));
            // The seated opponent is a player this server knows (its profile opens).
            Answer((int)TSDKMessageEvnet.OnTSDKUserEnter, UserEnter(Find(OpponentName, null).uin, OpponentName, 1));
            if (held)
            {
                ForceSync();
                return;
            }

            SoNotifyMsgTV rule = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKERULE);
            TCMD_NOTIFY_MAKERULE makeRule = rule.stValue.stNOTIFY_MAKERULE;
            makeRule.iSeatID = 0;
            makeRule.iBlackSeatID = 0;
            makeRule.iWhosTurn = 0;
            makeRule.iPlayType = request.sceneId == 15369 ? 1 : 2;
            Rule(makeRule.stRule);
            makeRule.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(rule);
            TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKStartGame, new byte[0]);
        }

        // The rule of the server's games: the scene's lines, komi 3.75 stones, 20 minutes and three 30 s
        // byo-yomi periods, one draw offer and three take-backs.
        static void Rule(GORULE rule)
        {
            rule.nBoardSize = (short)SceneLines(s_sceneId);
            rule.fKomi = 3.75f;
            rule.nBasicSecond = 1200;
            rule.nByoyomiSecond = 30;
            rule.nAllowOverTimes = 3;
            rule.nAllowDraw = 1;
            rule.nAllowTakeBack = 3;
        }

        // A game of the player's in the scene, with the moves played so far.
        static void NewGame(int sceneId, string[] moves)
        {
            s_board = new BoardData();
            s_board.Init((BoardSize)SceneLines(sceneId));
            s_board.SetCurrStone(StoneColor.SC_BLACK);
            s_over = false;
            s_moves.Clear();
            s_sceneId = sceneId;
            s_gameUin = s_session.uin;
            s_blackSeat = 0;
            s_komi = 7.5f;
            foreach (string point in moves)
            {
                Replay(point);
            }
            s_seq = s_moves.Count;
        }

        // The board's lines of a game scene, as the client's scene ids name them (sceneId); the
        // other scenes are played on 19 lines.
        static int SceneLines(int scene)
        {
            switch ((sceneId)scene)
            {
                case sceneId.Xiuxian9: case sceneId.SlowXiuxian9: case sceneId.Duanwei9: case sceneId.SlowDuanwei9:
                case sceneId.DuanWei_9_Quick: case sceneId.XiuXian_9_Quick: case sceneId.DuanWei_9_Slow: case sceneId.XiuXian_9_Slow:
                    return 9;
                case sceneId.Xiuxian13: case sceneId.SlowXiuxian13: case sceneId.Duanwei13: case sceneId.SlowDuanwei13:
                case sceneId.DuanWei_13_Quick: case sceneId.XiuXian_13_Quick: case sceneId.DuanWei_13_Slow: case sceneId.XiuXian_13_Slow:
                    return 13;
            }
            return 19;
        }

        // The unfinished games that the server holds, one a line: the player's uin, the scene and
        // the moves; a game holds there from one start to the next until it ends or is left.
        static string GamesFile()
        {
            return System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-unfinished-games.txt");
        }

        // Keeps the player's game in play in the games file while it is unfinished, else drops it;
        // a friend room's game is not kept (its room is).
        static void KeepGame()
        {
            List<string> lines = new List<string>(System.IO.File.Exists(GamesFile()) ? System.IO.File.ReadAllLines(GamesFile()) : new string[0]);
            lines.RemoveAll(line => line.StartsWith(s_session.uin + "\t"));
            if (s_board != null && !s_over && s_room == null)
            {
                lines.Add(s_session.uin + "\t" + s_sceneId + "\t" + string.Join(" ", s_moves));
            }
            System.IO.File.WriteAllLines(GamesFile(), lines);
        }

        // True when the server holds an unfinished game of the player's: the one in play, else the
        // one in the games file (the program quit during it), which is set up again.
        static bool HeldGame()
        {
            if (s_board != null && !s_over && s_gameUin == s_session.uin)
            {
                return true;
            }
            if (System.IO.File.Exists(GamesFile()))
            {
                foreach (string line in System.IO.File.ReadAllLines(GamesFile()))
                {
                    string[] game = line.Split('\t');
                    if (game[0] == s_session.uin.ToString())
                    {
                        NewGame(int.Parse(game[1]), game[2].Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries));
                        return true;
                    }
                }
            }
            return false;
        }

        // The lock notice of the player's room, the answer to the hall's lock query (TsdkServer.Misc.cs):
        // locked in game (stage 1) on a game server (ids above 100), with the game's scene, while
        // the server holds an unfinished game of the player's; unlocked, all zero.
        static T2UMsgRoomLockedInfo RoomLocked(bool locked)
        {
            T2UMsgRoomLockedInfo info = new T2UMsgRoomLockedInfo();
            if (locked)
            {
                info.lockStage = 1;
                info.m_unLockedSceneId = (uint)s_sceneId;
                info.m_shLockedSvrId = 101;
                info.m_shLockedRoomId = 1;
            }
            return info;
        }

        // The notice that has the client ask for the game's status.
        static void ForceSync()
        {
            SoNotifyMsgTV force = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS);
            force.stValue.stNOTIFY_FROCECLIENTSYNGAMESTATUS.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(force);
        }

        // The game's status for the client: the players, the rule, the clocks and every action
        // from the start (type 1 rebuilds the game from them; type 2 reads the clocks only).
        static void SyncStatus(int type)
        {
            SoNotifyMsgTV notice = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SYNGAMESTATUS);
            TCMD_NOTIFY_SYNGAMESTATUS sync = notice.stValue.stNOTIFY_SYNGAMESTATUS;
            sync.iSynType = type;
            sync.iGameTimeNum = 2;
            for (int seat = 0; seat < 2; seat++)
            {
                sync.astGameTime[seat].iSeatID = seat;
                sync.astGameTime[seat].iBasicSecondLeft = 1200;
                sync.astGameTime[seat].nByoyomiLeft = 30;
                sync.astGameTime[seat].nOverTimes = 3;
                sync.stStatus.astPlayerInfo[seat].nLeftTakeBackTimes = 3;
                sync.stStatus.astPlayerInfo[seat].nLeftDrawTimes = 1;
            }
            Rule(sync.stRule);
            // A friend room's game has the room's rule.
            if (s_room != null && s_gameRule != null)
            {
                ReadRule(s_gameRule, sync.stRule);
            }
            GOChessStatus status = sync.stStatus;
            status.iPlayerNum = 2;
            status.iBlackSeatID = s_blackSeat;
            status.iWhosTurn = s_board.GetCurrStone() == StoneColor.SC_BLACK ? s_blackSeat : 1 - s_blackSeat;
            status.iPlayType = s_sceneId == 15369 ? 1 : 2;
            status.nRoundNum = (short)s_moves.Count;
            status.nCurSeqID = (short)s_seq;
            status.nNeedRebuildGame = 1;
            status.nEndSeqID = (short)s_seq;
            // From byte 1, each move: its action (1 a stone, 2 a pass) and seat (black moves
            // first, white after two or more handicap stones), and for a stone two bytes, low
            // first: colour in bits 0-1, x in 2-6, y in 8-12.
            int at = 1, first = s_board.handicap() >= 2 ? 1 : 0;
            for (int i = 0; i < s_moves.Count; i++)
            {
                bool pass = s_moves[i] == "tt";
                status.szInfluenceBoardSeq[at++] = (byte)(pass ? StoneAction.ST_SKIPROUND : StoneAction.ST_SETPIECE);
                status.szInfluenceBoardSeq[at++] = (byte)((i + first + s_blackSeat) % 2);
                if (!pass)
                {
                    int point = ((i + first) % 2 == 0 ? (int)StoneColor.SC_BLACK : (int)StoneColor.SC_WHITE) | (s_moves[i][0] - 'a') << 2 | (s_moves[i][1] - 'a') << 8;
                    status.szInfluenceBoardSeq[at++] = (byte)point;
                    status.szInfluenceBoardSeq[at++] = (byte)(point >> 8);
                }
            }
            status.nInfluenceBoardSeqLen = (short)at;
            sync.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(notice);
        }

        // The AI engine's game: its board and the tag that names it.
        class AIGame
        {
            public BoardData board = new BoardData();
            public int tag;

            // Plays a stone of the colour at (x, y) if the rules allow it.
            public bool PlaceAt(int x, int y, StoneColor color)
            {
                int taken = 0;
                board.SetCurrStone(color);
                if (board.PutStone(x, y, ref taken) != PutStoneResult.PUTSTONE_SUCCESS)
                {
                    return false;
                }
                board.SetCurrStone(color == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
                return true;
            }
        }

        static AIGame s_ai;
        static int s_aiTags = 200;

        // A new game against the AI on a board of the asked size and handicap; the player has the asked colour.
        static void OnAIInit(U2TMsgAIServerInitReq request)
        {
            s_ai = new AIGame();
            s_ai.tag = ++s_aiTags;
            // The handicap stones as the client lays them; with 2 or more white moves first. The komi is the
            // client's rule for the game (hundredths): 6.5 in an even game, none with handicap stones.
            s_ai.board.Init(request.chBoardSize == 9 ? BoardSize.BS_9 : request.chBoardSize == 13 ? BoardSize.BS_13 : BoardSize.BS_19,
                request.nHandicapNum, null, request.nHandicapNum == 0 ? 650 : 0);
            s_ai.board.SetCurrStone(request.nHandicapNum >= 2 ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
            T2UMsgAIServerInit answer = new T2UMsgAIServerInit();
            answer.dwUin = request.dwUin;
            answer.iGameTag = s_ai.tag;
            answer.iSeq = request.iSeq;
            Answer((int)TSDKMessageEvnet.OnTSDKAIServerInit, answer);
        }

        // The AI plays the side to move: the first free point that the rules allow.
        static void AIMove(uint uin, int tag, int round, int seq)
        {
            if (s_ai == null)
            {
                return;
            }
            int size = (int)s_ai.board.size();
            StoneColor color = s_ai.board.GetCurrStone();
            for (int i = 0; i < size * size; i++)
            {
                if (s_ai.board.CanMoveAt(i % size, i / size) && s_ai.PlaceAt(i % size, i / size, color))
                {
                    T2UMsgAIPlayerMove answer = new T2UMsgAIPlayerMove();
                    answer.dwUin = uin;
                    answer.iGameTag = tag;
                    answer.iRound = round;
                    answer.chColor = (byte)color;
                    answer.X = (byte)(i % size);
                    answer.Y = (byte)(i / size);
                    answer.iSeq = seq;
                    Answer((int)TSDKMessageEvnet.OnTSDKAIPlayerMove, answer);
                    return;
                }
            }
        }

        static T2UMsgUserEnter UserEnter(uint uin, string name, short seat)
        {
            T2UMsgUserEnter enter = new T2UMsgUserEnter();
            enter.playerId = (int)uin;
            enter.playerUin = uin;
            enter.seatId = seat;
            enter.nickName = Bytes(name, 64);
            enter.headPicUrl = new byte[256];
            enter.szSoPlayerInfoBuf = new byte[1024];
            // The game's player info that the client reads the seat's dan from: the player's kept dan.
            int used = 0;
            new GOPlayerInfo { nDan = (short)TsdkPlayers.DanOf(name) }.pack(ref enter.szSoPlayerInfoBuf, enter.szSoPlayerInfoBuf.Length, ref used, 0);
            enter.shSoPlayerInfoLen = (short)used;
            return enter;
        }

        static void OnGameRequest(ReqMsgTV req)
        {
            if (s_board == null || s_over)
            {
                return;
            }
            switch (req.iType)
            {
                case ZalnoMexMacros.CMD_REQUEST_PLAYING:
                    TCMD_REQUEST_PLAYING playing = req.stValue.stREQUEST_PLAYING;
                    // A move the board refuses is answered with the server's error for it.
                    if (!Play(playing.stStone.stPos.X, playing.stStone.stPos.Y, 0))
                    {
                        Refuse();
                        return;
                    }
                    OpponentMove();
                    break;
                case ZalnoMexMacros.CMD_REQUEST_SKIPONEROUND:
                    Pass(0);
                    OpponentMove();
                    break;
                case ZalnoMexMacros.CMD_REQUEST_DRAW:
                    // A draw offer (type 1): the opponent agrees (2) once 100 moves are played,
                    // else refuses (3); an agreed draw ends the game without a winner.
                    if (req.stValue.stREQUEST_DRAW.nMsgType == 1)
                    {
                        Draw(1);
                        Draw((short)(s_seq >= 100 ? 2 : 3));
                        if (s_seq >= 100)
                        {
                            Settle(-1, (short)StoneColor.SC_NONE, 0, 0f);
                        }
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_COUNTING:
                    // A count request (type 1, subtype 1): the opponent agrees at once and the
                    // server sends the count (type 2, subtype 1).
                    if (req.stValue.stREQUEST_COUNTING.nMsgType == 1 && req.stValue.stREQUEST_COUNTING.nMsgSubType == 1)
                    {
                        Counting(1, 1);
                        Counting(2, 1);
                    }
                    // The player agrees to the count (type 2, subtype 2): the opponent agrees too
                    // and the game ends by points (reason 1) with the count's margin.
                    else if (req.stValue.stREQUEST_COUNTING.nMsgType == 2 && req.stValue.stREQUEST_COUNTING.nMsgSubType == 2)
                    {
                        SettleCount(Counting(2, 2));
                    }
                    // A forced count (type 3, subtype 1): no answer is asked of the opponent; the
                    // server counts and the game ends by points with the board's margin.
                    else if (req.stValue.stREQUEST_COUNTING.nMsgType == 3)
                    {
                        SettleCount(Counting(3, 1));
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_TAKEBACK:
                    // A take-back request (type 1): the opponent agrees (2) and the board goes back
                    // to before the player's last move (with the opponent's reply to it).
                    if (req.stValue.stREQUEST_TAKEBACK.nMsgType == 1 && s_moves.Count > 0)
                    {
                        TakeBack(1);
                        GoBack(0);
                        TakeBack(2);
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_ADMIN_JUDGE:
                    // The game master is called to judge the result: the call is taken.
                    GMAnswer((int)UnityToTSDK.REQ_CGI_CallGM, s_session.uin);
                    break;
                case ZalnoMexMacros.CMD_REQUEST_SYNGAMESTATUS:
                    SyncStatus(req.stValue.stREQUEST_SYNGAMESTATUS.iSynType);
                    break;
                case ZalnoMexMacros.CMD_REQUEST_RESIGN:
                    Resign(0);
                    break;
            }
            KeepGame();
        }

        // A move the board refuses is answered with the server's error for it.
        static void Refuse()
        {
            SoNotifyMsgTV refused = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING);
            refused.iEno = -1;
            refused.stValue.stNOTIFY_PLAYING.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(refused);
        }

        // The seat resigns: reason 3, won by resignation; the other seat wins.
        static void Resign(int seat)
        {
            SoNotifyMsgTV resign = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_RESIGN);
            resign.stValue.stNOTIFY_RESIGN.iSeatID = seat;
            resign.stValue.stNOTIFY_RESIGN.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(resign);
            Settle(1 - seat, (short)(1 - seat == s_blackSeat ? StoneColor.SC_BLACK : StoneColor.SC_WHITE), 3, 0f);
        }

        // The game ends by points (reason 1) with the count's margin (black's lead).
        static void SettleCount(float margin)
        {
            Settle(margin > 0 ? s_blackSeat : 1 - s_blackSeat, (short)(margin > 0 ? StoneColor.SC_BLACK : StoneColor.SC_WHITE), 1, System.Math.Abs(margin));
        }

        // The board goes back to before the seat's last move (with the other seat's reply to it).
        static void GoBack(int seat)
        {
            StoneColor color = seat == s_blackSeat ? StoneColor.SC_BLACK : StoneColor.SC_WHITE;
            int keep = s_moves.Count - (s_board.GetCurrStone() == color ? 2 : 1);
            List<string> moves = s_moves.GetRange(0, System.Math.Max(keep, 0));
            s_board.Init(s_board.size(), s_board.handicap());
            s_moves.Clear();
            foreach (string point in moves)
            {
                Replay(point);
            }
        }

        // The seat passes: the other side is to move.
        static void Pass(int seat)
        {
            s_board.SetCurrStone(s_board.GetCurrStone() == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
            s_moves.Add("tt");
            s_seq++;
            SoNotifyMsgTV pass = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SKIPONEROUND);
            pass.stValue.stNOTIFY_SKIPONEROUND.iSeatID = seat;
            pass.stValue.stNOTIFY_SKIPONEROUND.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(pass);
        }

        // The game master's service takes a call (result 0, no error text).
        static void GMAnswer(int cmdId, uint uin)
        {
            CgiAnswer(cmdId, 200, MiniJSON.Json.Serialize(new Dictionary<string, object>
            {
                { "result", 0 }, { "resultstr", "ok" }, { "uin", uin }, { "time", System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() },
                { "resultid", 0 }, { "errormsg", string.Empty }
            }));
        }

        // A take-back notice about the request of the seat (the player's, 0), answered by the other;
        // the sync number counts moves and passes only, as the client does (an undo takes none back).
        static void TakeBack(short type, int seat = 0)
        {
            SoNotifyMsgTV notice = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_TAKEBACK);
            notice.stValue.stNOTIFY_TAKEBACK.nMsgType = type;
            notice.stValue.stNOTIFY_TAKEBACK.iReqPlayerSeatID = seat;
            notice.stValue.stNOTIFY_TAKEBACK.iRspSeatID = 1 - seat;
            notice.stValue.stNOTIFY_TAKEBACK.iCurRoundNum = s_moves.Count;
            notice.stValue.stNOTIFY_TAKEBACK.iWaitTimeOut = 15;
            notice.stValue.stNOTIFY_TAKEBACK.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(notice);
        }

        // Plays a kept move again on the server's board (no notice).
        static void Replay(string point)
        {
            int taken = 0;
            StoneColor color = s_board.GetCurrStone();
            if (point != "tt")
            {
                s_board.PutStone(point[0] - 'a', point[1] - 'a', ref taken);
            }
            s_board.SetCurrStone(color == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
            s_moves.Add(point);
        }

        // A draw notice about the offer of the seat (the player's, 0).
        static void Draw(short type, int seat = 0)
        {
            SoNotifyMsgTV notice = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_DRAW);
            notice.stValue.stNOTIFY_DRAW.nMsgType = type;
            notice.stValue.stNOTIFY_DRAW.iReqPlayerSeatID = seat;
            notice.stValue.stNOTIFY_DRAW.iRspSeatID = 1 - seat;
            notice.stValue.stNOTIFY_DRAW.iWaitTimeOut = 15;
            notice.stValue.stNOTIFY_DRAW.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(notice);
        }

        // The board's area (stones and the empty regions that touch one colour only) of black [1]
        // and white [2]; owner, if given, gets each point's owner ('0' none, '1' black, '2' white)
        // in the order x * size + y of the board's cells.
        static int[] Area(char[] owner)
        {
            BoardSize size = BoardSize.BS_19;
            BoardCell[,] cells = null;
            StoneColor next = StoneColor.SC_NONE;
            s_board.GetData(ref size, ref cells, ref next);
            int n = (int)size;
            int[] area = new int[3];
            bool[,] seen = new bool[n, n];
            for (int y = 0; y < n; y++)
            {
                for (int x = 0; x < n; x++)
                {
                    if (cells[y, x].stone != StoneColor.SC_NONE)
                    {
                        area[(int)cells[y, x].stone]++;
                        if (owner != null) owner[x * n + y] = (char)('0' + (int)cells[y, x].stone);
                    }
                    else if (!seen[y, x])
                    {
                        // The empty region from here, and the colours around it (bit 1 black, 2 white).
                        int count = 0, border = 0;
                        List<int> region = new List<int>();
                        Stack<int> open = new Stack<int>();
                        open.Push(y * n + x);
                        seen[y, x] = true;
                        while (open.Count > 0)
                        {
                            int at = open.Pop(), cy = at / n, cx = at % n;
                            count++;
                            region.Add(cx * n + cy);
                            foreach (int[] d in new[] { new[] { 0, 1 }, new[] { 0, -1 }, new[] { 1, 0 }, new[] { -1, 0 } })
                            {
                                int ny = cy + d[0], nx = cx + d[1];
                                if (ny < 0 || nx < 0 || ny >= n || nx >= n)
                                {
                                    continue;
                                }
                                if (cells[ny, nx].stone != StoneColor.SC_NONE)
                                {
                                    border |= (int)cells[ny, nx].stone;
                                }
                                else if (!seen[ny, nx])
                                {
                                    seen[ny, nx] = true;
                                    open.Push(ny * n + nx);
                                }
                            }
                        }
                        if (border == 1 || border == 2)
                        {
                            area[border] += count;
                            foreach (int at in region)
                            {
                                if (owner != null) owner[at] = (char)('0' + border);
                            }
                        }
                    }
                }
            }
            return area;
        }

        // A counting notice of the seat (the player's, 0) with the board's area count (stones and the
        // empty regions that touch one colour only); half the game's komi in points (3.75 stones in the
        // server's games) goes from black to white. Returns black's lead in points.
        static float Counting(short type, short subType, int seat = 0)
        {
            int[] area = Area(null);
            SoNotifyMsgTV notice = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_COUNTING);
            TCMD_NOTIFY_COUNTING counting = notice.stValue.stNOTIFY_COUNTING;
            counting.nMsgType = type;
            counting.nMsgSubType = subType;
            counting.iSeatID = seat;
            counting.iWaitTimeOut = 15;
            counting.fKomi = s_komi / 2;
            counting.fBlackPoints = area[1] - s_komi / 2;
            counting.fWhitePoints = area[2] + s_komi / 2;
            counting.nBlackCaptureNum = (short)s_board.blackTaken();
            counting.nWhiteCaptureNum = (short)s_board.whiteTaken();
            counting.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(notice);
            return counting.fBlackPoints - counting.fWhitePoints;
        }

        // The game ends: the winner's seat and colour, the reason and the margin.
        static void Settle(int winSeat, short winColor, short reason, float count)
        {
            s_over = true;
            SoNotifyMsgTV end = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_SETTLEMENT);
            TCMD_NOTIFY_SETTLEMENT settlement = end.stValue.stNOTIFY_SETTLEMENT;
            settlement.iWinSeatID = winSeat;
            settlement.nWinColor = winColor;
            settlement.nWinReason = reason;
            settlement.fWinCount = count;
            settlement.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(end);
            // The records store keeps the finished game (the player has black, seat 0); a friend
            // room's game is kept by one of its players' hosts (TsdkServer.FriendRoom.cs).
            if (s_room != null)
            {
                KeepFriendGame(winColor);
                return;
            }
            TsdkRecords.KeepRecord(UnityEngine.Application.persistentDataPath, new TsdkRecords.Record
            {
                blackUid = s_session.uin, black = s_session.name, whiteUid = Uin(OpponentName), white = OpponentName,
                winner = winColor == (short)StoneColor.SC_BLACK ? 1 : winColor == (short)StoneColor.SC_WHITE ? 2 : 0,
                date = System.DateTime.UtcNow.ToString("yyyy-MM-dd"), moves = string.Join(" ", s_moves), size = (int)s_board.size(),
                // A ranked match's game (play type 2 in its rule), else a casual one's.
                type = s_sceneId == 15369 ? PCChessBookType.YYS : PCChessBookType.SJJ,
            });
        }

        // The opponent plays the first free point that the rules allow, else passes.
        static void OpponentMove()
        {
            int size = (int)s_board.size();
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    if (s_board.CanMoveAt(x, y))
                    {
                        Play(x, y, 1);
                        return;
                    }
                }
            }
            Pass(1);
        }

        // Plays the stone of the side to move for the seat and tells the client.
        static bool Play(int x, int y, int seat)
        {
            StoneColor color = s_board.GetCurrStone();
            int taken = 0;
            if (s_board.PutStone(x, y, ref taken) != PutStoneResult.PUTSTONE_SUCCESS)
            {
                return false;
            }
            s_board.SetCurrStone(color == StoneColor.SC_BLACK ? StoneColor.SC_WHITE : StoneColor.SC_BLACK);
            s_moves.Add("" + (char)('a' + x) + (char)('a' + y));
            s_seq++;
            SoNotifyMsgTV move = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_PLAYING);
            TCMD_NOTIFY_PLAYING notify = move.stValue.stNOTIFY_PLAYING;
            notify.iSeatID = seat;
            notify.nRoundNum = (short)s_seq;
            notify.stStone.bColor = (byte)color;
            notify.stStone.stPos.X = (byte)x;
            notify.stStone.stPos.Y = (byte)y;
            notify.stGameTime.iSeatID = seat;
            notify.stGameTime.iBasicSecondLeft = 1200;
            notify.stCheckSyn.iSynSeqID = s_seq;
            GameMessage(move);
            return true;
        }

        // An empty notification of the given type.
        static SoNotifyMsgTV Notice(WQ_MSG_NOTIFY_TYPE type)
        {
            SoNotifyMsgTV notice = new SoNotifyMsgTV();
            notice.iType = (int)type;
            notice.stValue.select(notice.iType);
            return notice;
        }

        // Sends a game notification as the SDK does: a TDR frame in a T2UMsgGameMessage.
        static void GameMessage(SoNotifyMsgTV notice)
        {
            CNotifyGameDataTdrHGPara para = new CNotifyGameDataTdrHGPara();
            para.stValue = notice;
            T2UMsgGameMessage message = new T2UMsgGameMessage();
            message.messageBody = new byte[4096];
            para.Encode(ref message.messageBody, ref message.messageLen);
            Answer((int)TSDKMessageEvnet.OnTSDKGameMessage, message);
        }
    }
}
