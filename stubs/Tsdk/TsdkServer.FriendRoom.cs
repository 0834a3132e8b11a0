// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the friend rooms (the
// room list, creating and entering a room, the seats, the rule the two players make, readiness,
// the game's start and the game between the two players), the friends' combat record (friend-room
// wins), the invitations that players pass to each other, and the nickname service of the
// register popup.
// What other players did is kept in the file tsdk-friendrooms.txt of the data folder, one a line:
// "room<TAB>id<TAB>description<TAB>player,player", "wins<TAB>name<TAB>count",
// "invite<TAB>from<TAB>to<TAB>room id" (not yet delivered), "sent<TAB>from<TAB>to<TAB>message" (passed
// on to the receiver's host while the receiver is signed in),
// and each room's events in order, "event<TAB>room id<TAB>kind<TAB>..." (enter, rule, start, ready,
// leave, and a player's move or request in the game, "game<TAB>seat<TAB>request type<TAB>a<TAB>b"),
// which every player's host reads to tell its client what the others did.
// Accounts that have no game name yet are listed in tsdk-unregistered.txt; the names registered
// are kept in tsdk-nicknames.txt, "account<TAB>nickname".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RenviNor;
using ZalnoMex;

namespace Tsdk
{
    static partial class TsdkServer
    {
        static List<string[]> s_rooms;
        // Registered nicknames by account, as Nicknames() last read them.
        static readonly Dictionary<string, string> s_nicknames = new Dictionary<string, string>();

        // True when the request is one of this part's.
        static bool ServeFriendRoom(int cmdId, byte[] request)
        {
            // The other players' hosts write the same file.
            s_rooms = null;
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.FetchDateList:
                    OnFetchDateList(Read<U2TMsgFetchDateList>(request));
                    return true;
                case UnityToTSDK.ReqEnterPrivateRoom:
                    // A new room of the player's, who sits in it; the answers are the new room's
                    // id and description (its generated date info), then the room's date info, as
                    // for a room entered.
                    if (s_session != null)
                    {
                        string created = "r" + (RoomLines().Count(l => l[0] == "room") + 1);
                        RoomLines().Add(new[] { "room", created, s_session.name, s_session.name });
                        T2UMsgGenerateDateInfo generated = new T2UMsgGenerateDateInfo();
                        generated.stUsrBaseInfo.dwUin = s_session.uin;
                        generated.stUsrBaseInfo.szOpenID = new byte[46];
                        generated.stDateInfo.nDateIDLen = (short)Encoding.UTF8.GetByteCount(created);
                        generated.stDateInfo.szDateID = Bytes(created, 30);
                        generated.stDateInfo.nDateStrLen = (short)Math.Min(Encoding.UTF8.GetByteCount(s_session.name), 29);
                        generated.stDateInfo.szDateStr = Bytes(s_session.name, 30);
                        generated.stDateSvrInfo.dwSceneID = 13369;
                        Answer((int)TSDKMessageEvnet.OnTSDKGenerateDateInfo, generated);
                        EnterRoom(created);
                        Answer((int)TSDKMessageEvnet.OnTSDKQueryDateInfo, new T2UMsgQueryDateInfo());
                    }
                    return true;
                case UnityToTSDK.ReqQueryDateInfo:
                    U2TMsEnterPrivateRoomAfterCreat enter = Read<U2TMsEnterPrivateRoomAfterCreat>(request);
                    string id = Encoding.UTF8.GetString(enter.szDateID, 0, Math.Max(0, Math.Min((int)enter.nDateIDLen, 30)));
                    string[] room = RoomLines().FirstOrDefault(l => l[0] == "room" && l[1] == id);
                    List<string> players = room == null ? null : room[3].Split(',').Where(p => p != "").ToList();
                    T2UMsgQueryDateInfo info = new T2UMsgQueryDateInfo();
                    info.nErrorID = s_session == null || room == null ? 1 : players.Count >= 2 && !players.Contains(s_session.name) ? 2 : 0;
                    if (info.nErrorID == 0 && !players.Contains(s_session.name))
                    {
                        room[3] = string.Join(",", players.Concat(new[] { s_session.name }));
                    }
                    if (info.nErrorID == 0)
                    {
                        EnterRoom(id);
                        // With both seats taken the room's owner (seat 0) sets the rule.
                        if (room[3].Split(',').Length == 2)
                        {
                            RoomLines().Add(new[] { "event", id, "rule", "-1", "0", DefaultRule });
                        }
                        SaveRooms();
                    }
                    Answer((int)TSDKMessageEvnet.OnTSDKQueryDateInfo, info);
                    return true;
                case UnityToTSDK.SendGameMessage:
                    // In a friend room the rule is made between the players: a proposal goes to
                    // the other seat, an agreed rule starts the game, a refused one goes back.
                    // The game's moves and requests go to both players' hosts.
                    U2TMsgGameMessage message = Read<U2TMsgGameMessage>(request);
                    ReqMsgTV req = new ReqMsgTV();
                    int used = 0;
                    byte[] body = message.messageBody;
                    if (s_room == null || req.unpack(ref body, message.msgBodyLen, ref used, 0) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return false;
                    }
                    if (req.iType != ZalnoMexMacros.CMD_REQUEST_MAKECURRULE)
                    {
                        return FriendGameRequest(req);
                    }
                    TCMD_REQUEST_MAKECURRULE made = req.stValue.stREQUEST_MAKECURRULE;
                    string rule = string.Join(",", made.stRule.nBoardSize, made.stRule.nBasicSecond, made.stRule.nByoyomiSecond,
                        made.stRule.nAllowOverTimes, made.stRule.nHandicapNum, made.stRule.fKomi.ToString(System.Globalization.CultureInfo.InvariantCulture), made.iBlackSeatID);
                    int seat = Seat(s_session.name);
                    // An agreed offer starts on the rule the agreement carries (the client's agree
                    // repeats the offer).
                    RoomLines().Add(made.nMsgType == 2 ? new[] { "event", s_room, "start", rule }
                        : new[] { "event", s_room, "rule", made.nMsgType == 1 ? seat.ToString() : "-1", (1 - seat).ToString(), rule });
                    SaveRooms();
                    return true;
                case UnityToTSDK.ReqReady:
                    // Ready for the next game with the same opponent: once both players of the
                    // room are ready since the last game started, the next starts with its rule.
                    if (s_room == null)
                    {
                        return false;
                    }
                    RoomLines().Add(new[] { "event", s_room, "ready", s_session.name });
                    List<string[]> since = RoomLines().Where(l => l[0] == "event" && l[1] == s_room).Reverse().TakeWhile(l => l[2] != "start").ToList();
                    string[] last = RoomLines().LastOrDefault(l => l[0] == "event" && l[1] == s_room && l[2] == "start");
                    if (last != null && RoomPlayers(s_room).Count == 2 && RoomPlayers(s_room).All(p => since.Any(l => l[2] == "ready" && l[3] == p)))
                    {
                        RoomLines().Add(new[] { "event", s_room, "start", last[3] });
                    }
                    SaveRooms();
                    return true;
                case (UnityToTSDK)ECmdIDU2T.U2T_SIT_DOWN:
                    // In a friend room the player sits in the seat the player has.
                    if (s_room == null)
                    {
                        return false;
                    }
                    Answer((int)TSDKMessageEvnet.OnTSDKUserEnter, UserEnter(s_session.uin, s_session.name, (short)Seat(s_session.name)));
                    return true;
                case (UnityToTSDK)U2T_TSDKCmdId.CMD_U2T_REQ_LEAVE_ROOM:
                    // The room's events not yet played (the other player's) are
                    // played first; the player's seat in the friend room is freed; the leave itself
                    // is answered as for any room (TsdkServer.Game.cs).
                    if (s_room != null)
                    {
                        RoomEvents();
                        string[] left = RoomLines().First(l => l[0] == "room" && l[1] == s_room);
                        left[3] = string.Join(",", RoomPlayers(s_room).Where(p => p != s_session.name));
                        RoomLines().Add(new[] { "event", s_room, "leave", s_session.name });
                        SaveRooms();
                        s_room = null;
                    }
                    return false;
                case UnityToTSDK.RelationRank:
                    U2TMsgRelationRankPara rank = Read<U2TMsgRelationRankPara>(request);
                    if (rank.iM_iRankID != (int)RankTypeKey.FriendCombatGains)
                    {
                        return false;
                    }
                    OnCombatGains(rank);
                    return true;
                case UnityToTSDK.TransToClientMsg:
                    // Kept, and passed on to the receiver's running host (PassSent).
                    U2TMsgTransToClientMsg trans = Read<U2TMsgTransToClientMsg>(request);
                    Account to = Known(trans.dwRecvUin);
                    RoomLines().Add(new[] { "sent", s_session == null ? "" : s_session.name, to == null ? trans.dwRecvUin.ToString() : to.name, Encoding.UTF8.GetString(trans.szMsg, 0, trans.nMsgLen) });
                    SaveRooms();
                    return true;
                case UnityToTSDK.CS_TSDK_Upload_Register_UserName:
                    // The player is online: the invitations that wait for the player are delivered, and
                    // what others pass to the player from now on.
                    if (s_session != null)
                    {
                        DeliverInvites();
                        s_sentSeen = RoomLines().Count(l => l[0] == "sent" && l[2] == s_session.name);
                        Watch();
                    }
                    return true;
                case UnityToTSDK.CGICheckRegisterName:
                case UnityToTSDK.CGICheckAutoRegisterName:
                    string name = CgiBody(request).GetProperty("name").GetString();
                    SocialAnswer(cmdId, new Dictionary<string, object> { { "result", NameTaken(name) ? 1 : 0 }, { "name", name } });
                    return true;
                case UnityToTSDK.CGIRegisterPlayerInfo:
                    string nickname = CgiBody(request).GetProperty("name").GetString();
                    bool free = s_session != null && nickname != "" && !NameTaken(nickname);
                    if (free)
                    {
                        File.AppendAllText(NicknamesFile(), s_session.name + "\t" + nickname + "\n");
                    }
                    SocialAnswer(cmdId, new Dictionary<string, object> { { "result", free ? 0 : 1 }, { "name", nickname }, { "uid", free ? s_session.uin : 0 } });
                    return true;
            }
            return false;
        }

        // Checked against every account kept in the data folder, not only those met in this run.
        static bool NameTaken(string name)
        {
            Known(0);
            return s_nicknames.ContainsValue(name) || s_accounts.Keys.Any(a => RegisteredName(s_accounts[a]) == name);
        }

        // The game name of the account: the one it registered, none for an account listed in
        // tsdk-unregistered.txt (one a line) that has not registered yet, else its account name.
        static string RegisteredName(Account account)
        {
            string name;
            if (Nicknames().TryGetValue(account.name, out name))
            {
                return name;
            }
            string unregistered = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-unregistered.txt");
            return File.Exists(unregistered) && File.ReadAllLines(unregistered).Contains(account.name) ? string.Empty : account.name;
        }

        static Dictionary<string, string> Nicknames()
        {
            s_nicknames.Clear();
            foreach (string[] line in (File.Exists(NicknamesFile()) ? File.ReadAllLines(NicknamesFile()) : new string[0]).Select(l => l.Split('\t')).Where(l => l.Length == 2))
            {
                s_nicknames[line[0]] = line[1];
            }
            return s_nicknames;
        }

        static string NicknamesFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-nicknames.txt");
        }

        // The rooms of the player and of the player's friends, from the asked index.
        static void OnFetchDateList(U2TMsgFetchDateList request)
        {
            T2UMsgFetchDateList answer = new T2UMsgFetchDateList();
            answer.stUsrInfo = request.stUsrBaseInfo;
            answer.astDateList = new TDateExt[32];
            List<Account> friends = s_session == null ? new List<Account>() : Links("friend", s_session).ToList();
            List<string[]> rooms = RoomLines().Where(l => l[0] == "room" && s_session != null
                && (l[3].Split(',').Contains(s_session.name) || friends.Any(f => l[3].Split(',').Contains(f.name)))).ToList();
            answer.iDateListTotalNum = rooms.Count;
            foreach (string[] room in rooms.Skip(Math.Max(0, (int)request.nFirstIdx)).Take(Math.Min(32, Math.Max(0, (int)request.nDateNum))))
            {
                TDateExt date = new TDateExt();
                byte[] id = Encoding.UTF8.GetBytes(room[1]);
                byte[] desc = Encoding.UTF8.GetBytes(room[2]);
                date.stDataInfo.nDateIDLen = (short)id.Length;
                date.stDataInfo.szDateID = Bytes(room[1], 30);
                date.stDataInfo.nDateStrLen = (short)Math.Min(desc.Length, 29);
                date.stDataInfo.szDateStr = Bytes(room[2], 30);
                date.stDateSvrInfo.dwRoomID = (uint)answer.iDateListNum + 1;
                date.stDateSvrInfo.dwSceneID = 13369;
                date.astFriendInfo = new TPlayerDataExt_Ex[32];
                foreach (string player in room[3].Split(',').Where(p => p != ""))
                {
                    date.iPlayNum++;
                    Account friend = friends.FirstOrDefault(f => f.name == player);
                    if (friend != null)
                    {
                        date.astFriendInfo[date.iFriendNum].dwUin = friend.uin;
                        date.astFriendInfo[date.iFriendNum].nNickLen = (short)Encoding.UTF8.GetByteCount(friend.name);
                        date.astFriendInfo[date.iFriendNum].szNick = Bytes(friend.name, 232);
                        date.iFriendNum++;
                    }
                }
                for (int i = 0; i < 32; i++)
                {
                    date.astFriendInfo[i].szIdent = date.astFriendInfo[i].szIdent ?? new byte[22];
                    date.astFriendInfo[i].szNick = date.astFriendInfo[i].szNick ?? new byte[232];
                    date.astFriendInfo[i].szAlbumURL = new byte[254];
                }
                answer.astDateList[answer.iDateListNum++] = date;
            }
            for (int i = answer.iDateListNum; i < 32; i++)
            {
                answer.astDateList[i].stDataInfo.szDateID = new byte[30];
                answer.astDateList[i].stDataInfo.szDateStr = new byte[30];
                answer.astDateList[i].astFriendInfo = Enumerable.Range(0, 32).Select(_ => new TPlayerDataExt_Ex { szIdent = new byte[22], szNick = new byte[232], szAlbumURL = new byte[254] }).ToArray();
            }
            Answer((int)TSDKMessageEvnet.OnTSDKFetchDateList, answer);
        }

        // The friends' combat record: the player and friends by their friend-room wins.
        static void OnCombatGains(U2TMsgRelationRankPara request)
        {
            List<Account> players = s_session == null ? new List<Account>() : new[] { s_session }.Concat(Links("friend", s_session)).Distinct().ToList();
            Func<Account, int> wins = a => RoomLines().Where(l => l[0] == "wins" && l[1] == a.name).Select(l => int.Parse(l[2])).Sum();
            players = players.OrderByDescending(wins).ToList();
            AnswerRank(request, players, wins);
        }

        // Each waiting invitation to the player's room: the inviter's message, as the SDK passes it.
        static void DeliverInvites()
        {
            foreach (string[] invite in RoomLines().Where(l => l[0] == "invite" && l[2] == s_session.name).ToList())
            {
                RoomLines().Remove(invite);
                string[] room = RoomLines().FirstOrDefault(l => l[0] == "room" && l[1] == invite[3]);
                byte[] id = Encoding.UTF8.GetBytes(invite[3]);
                Pass(invite[1], CGIMaker.GetInviteCgiMake(19, id.Length, 10, invite[1], room == null ? invite[1] : room[2], id));
            }
            SaveRooms();
        }

        // How many of the messages passed to the signed-in player the client has been told.
        static int s_sentSeen;

        // The messages that other players passed to the signed-in player since the player's
        // sign-in (their hosts keep them as "sent" lines), each told to the client once.
        static void PassSent()
        {
            if (s_session == null)
            {
                return;
            }
            foreach (string[] sent in RoomLines().Where(l => l[0] == "sent" && l[2] == s_session.name).Skip(s_sentSeen).ToList())
            {
                s_sentSeen++;
                Pass(sent[1], sent[3]);
            }
        }

        // A message from the account named, as the SDK passes it.
        static void Pass(string from, string text)
        {
            byte[] message = Encoding.UTF8.GetBytes(text);
            T2UMsgNotifyTransToClientMsg notice = new T2UMsgNotifyTransToClientMsg();
            notice.szTransparent = new byte[256];
            notice.dwSrcUin = Find(from, null).uin;
            notice.iGameID = GameDefine.GameId;
            notice.nMsgLen = (short)message.Length;
            notice.szMsg = new byte[20480];
            Buffer.BlockCopy(message, 0, notice.szMsg, 0, message.Length);
            Answer((int)TSDKMessageEvnet.OnTSDKNotifyTransToClientMsg, notice);
        }

        // The friend room the player is in (null when none), and how many of its events the
        // player's client has been told.
        static string s_room;
        static int s_roomSeen;
        static System.Threading.Timer s_roomTimer;

        // The rule that the room's owner is offered first: 19 lines, 10 minutes, three 30 s
        // byo-yomi periods, no handicap, komi 6.5, colours by lot (black seat -1).
        const string DefaultRule = "19,600,30,3,0,6.5,-1";

        // The player enters the room; the room's events from this one on are told to the client
        // as they come (the other player's hosts add theirs to the same file).
        static void EnterRoom(string id)
        {
            s_room = id;
            s_roomSeen = RoomLines().Count(l => l[0] == "event" && l[1] == id);
            RoomLines().Add(new[] { "event", id, "enter", s_session.name });
            SaveRooms();
            Watch();
        }

        // From the player's sign-in or first room on, what the other players' hosts write is read
        // every 100 ms (the file once a tick): the room's events and the messages passed to the
        // player.
        static void Watch()
        {
            if (s_roomTimer == null)
            {
                s_roomTimer = new System.Threading.Timer(_ => { lock (s_lock) { s_rooms = null; RoomEvents(); PassSent(); } }, null, 100, 100);
            }
        }

        static List<string> RoomPlayers(string id)
        {
            return RoomLines().First(l => l[0] == "room" && l[1] == id)[3].Split(',').Where(p => p != "").ToList();
        }

        // The player's seat in the room: the order the players entered it in.
        static int Seat(string name)
        {
            return RoomPlayers(s_room).IndexOf(name);
        }

        // Tells the client the room's events it has not been told: a player entered (the player
        // itself: the room and everyone in it), a rule offered, the game started, a player ready
        // or gone.
        static void RoomEvents()
        {
            if (s_room == null || s_session == null)
            {
                return;
            }
            foreach (string[] e in RoomLines().Where(l => l[0] == "event" && l[1] == s_room).Skip(s_roomSeen).ToList())
            {
                s_roomSeen++;
                List<string> players = RoomPlayers(s_room);
                switch (e[2])
                {
                    case "enter":
                        if (e[3] == s_session.name)
                        {
                            TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKRoomSuccess, new byte[0]);
                        }
                        // The player's own seat first: the client clears the room's seats on it.
                        foreach (string player in e[3] == s_session.name ? players.OrderBy(p => p != s_session.name) : new[] { e[3] }.AsEnumerable())
                        {
                            Answer((int)TSDKMessageEvnet.OnTSDKUserEnter, UserEnter(Find(player, null).uin, player, (short)players.IndexOf(player)));
                        }
                        break;
                    case "rule":
                        SoNotifyMsgTV offer = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKECURRULE);
                        TCMD_NOTIFY_MAKECURRULE cur = offer.stValue.stNOTIFY_MAKECURRULE;
                        cur.iReqSeatID = int.Parse(e[3]);
                        cur.iAckSeatID = int.Parse(e[4]);
                        cur.iBlackSeatID = ReadRule(e[5], cur.stRule);
                        cur.iPlayType = 1;
                        cur.iTimeOut = 60;
                        cur.LeftTimes = new[] { 3, 3 };
                        int[][] options = { new[] { 9, 13, 19 }, new[] { 60, 300, 600, 900, 1200, 1800, 3600 }, new[] { 15, 20, 30, 60 }, new[] { 1, 3, 5 } };
                        options[0].CopyTo(cur.stOptions.BoardSize, 0);
                        options[1].CopyTo(cur.stOptions.BasicSecondRules, 0);
                        options[2].CopyTo(cur.stOptions.ByoyomiSecondRules, 0);
                        options[3].CopyTo(cur.stOptions.AllowOverTimesRules, 0);
                        cur.stOptions.iBoardSizeNum = 3;
                        cur.stOptions.iBasicSecondRulesNum = 7;
                        cur.stOptions.iByoyomiSecondRulesNum = 4;
                        cur.stOptions.iAllowOverTimesRulesNum = 3;
                        GameMessage(offer);
                        break;
                    case "start":
                        // Colours by lot give black to the room's owner.
                        SoNotifyMsgTV start = Notice(WQ_MSG_NOTIFY_TYPE.CMD_NOTIFY_MAKERULE);
                        TCMD_NOTIFY_MAKERULE makeRule = start.stValue.stNOTIFY_MAKERULE;
                        makeRule.iBlackSeatID = Math.Max(0, ReadRule(e[3], makeRule.stRule));
                        makeRule.iSeatID = players.IndexOf(s_session.name);
                        // After two or more handicap stones white moves first.
                        makeRule.iWhosTurn = makeRule.stRule.nHandicapNum >= 2 ? 1 - makeRule.iBlackSeatID : makeRule.iBlackSeatID;
                        makeRule.iPlayType = 1;
                        makeRule.stRule.nAllowDraw = 1;
                        makeRule.stRule.nAllowTakeBack = 3;
                        // Both hosts set up the game's board on the rule: its lines, its handicap stones
                        // (where the client's own board places them), komi and black's seat.
                        NewGame(15369, new string[0]);
                        s_board.Init((sellalia.BoardSize)makeRule.stRule.nBoardSize, makeRule.stRule.nHandicapNum);
                        s_komi = makeRule.stRule.fKomi;
                        s_blackSeat = makeRule.iBlackSeatID;
                        s_gameSeats = players.ToArray();
                        s_gameRule = e[3];
                        s_countAgreed = -1;
                        GameMessage(start);
                        TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKStartGame, new byte[0]);
                        break;
                    case "game":
                        FriendGameAct(int.Parse(e[3]), int.Parse(e[4]), int.Parse(e[5]), int.Parse(e[6]));
                        break;
                    case "ready":
                        TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKUserReady, new byte[0]);
                        break;
                    case "leave":
                        if (e[3] != s_session.name)
                        {
                            Answer((int)TSDKMessageEvnet.OnTSDKPlyaerUserExit, new T2UMsgUserExit { playerId = (int)Find(e[3], null).uin });
                        }
                        break;
                }
            }
        }

        // The players of the room's game in play by seat, and the seat that agreed to the count's
        // result (-1 none yet).
        static string[] s_gameSeats;
        static int s_countAgreed;
        // The rule of the room's game in play, as the room's start event keeps it (ReadRule).
        static string s_gameRule;

        // A move or request of the player in the room's game becomes the room's event, which both
        // players' hosts play (FriendGameAct); the game's status and the game master are served as
        // in any room (TsdkServer.Game.cs).
        static bool FriendGameRequest(ReqMsgTV req)
        {
            int a = 0, b = 0;
            switch (req.iType)
            {
                case ZalnoMexMacros.CMD_REQUEST_PLAYING:
                    a = req.stValue.stREQUEST_PLAYING.stStone.stPos.X;
                    b = req.stValue.stREQUEST_PLAYING.stStone.stPos.Y;
                    break;
                case ZalnoMexMacros.CMD_REQUEST_TAKEBACK:
                    a = req.stValue.stREQUEST_TAKEBACK.nMsgType;
                    break;
                case ZalnoMexMacros.CMD_REQUEST_DRAW:
                    a = req.stValue.stREQUEST_DRAW.nMsgType;
                    break;
                case ZalnoMexMacros.CMD_REQUEST_COUNTING:
                    a = req.stValue.stREQUEST_COUNTING.nMsgType;
                    b = req.stValue.stREQUEST_COUNTING.nMsgSubType;
                    break;
                case ZalnoMexMacros.CMD_REQUEST_SKIPONEROUND:
                case ZalnoMexMacros.CMD_REQUEST_RESIGN:
                    break;
                default:
                    return false;
            }
            RoomLines().Add(new[] { "event", s_room, "game", Seat(s_session.name).ToString(), req.iType.ToString(), a.ToString(), b.ToString() });
            SaveRooms();
            // The player's own host answers it at once, not on the room's next look.
            RoomEvents();
            return true;
        }

        // A player's move or request in the room's game, played on this host's board and told to
        // the client with the notices of the server's own games, from the seat of the player: a
        // stone or pass in turn, a resignation, a take-back, draw or count asked (type 1) and the
        // other seat's answer (2 agreed, 3 refused).
        static void FriendGameAct(int seat, int type, int a, int b)
        {
            if (s_board == null || s_over)
            {
                return;
            }
            bool turn = (seat == s_blackSeat) == (s_board.GetCurrStone() == sellalia.StoneColor.SC_BLACK);
            switch (type)
            {
                case ZalnoMexMacros.CMD_REQUEST_PLAYING:
                    // Out of turn or refused by the board: the player's client gets the error.
                    if (!(turn && Play(a, b, seat)) && seat == Array.IndexOf(s_gameSeats, s_session.name))
                    {
                        Refuse();
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_SKIPONEROUND:
                    if (turn)
                    {
                        Pass(seat);
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_RESIGN:
                    Resign(seat);
                    break;
                case ZalnoMexMacros.CMD_REQUEST_TAKEBACK:
                    // Agreed, the board goes back to before the asker's last move.
                    if (a == 2)
                    {
                        GoBack(1 - seat);
                    }
                    TakeBack((short)a, a == 1 ? seat : 1 - seat);
                    break;
                case ZalnoMexMacros.CMD_REQUEST_DRAW:
                    Draw((short)a, a == 1 ? seat : 1 - seat);
                    if (a == 2)
                    {
                        Settle(-1, (short)sellalia.StoneColor.SC_NONE, 0, 0f);
                    }
                    break;
                case ZalnoMexMacros.CMD_REQUEST_COUNTING:
                    // Asked (1, 1), agreed (1, 2: the server sends the count, 2, 1) or refused
                    // (1, 3); the count agreed (2, 2) by both seats or forced (3, 1) ends the game
                    // by points, refused (2, 3) it goes on.
                    if (a == 2 && b == 2 && s_countAgreed != 1 - seat)
                    {
                        s_countAgreed = seat;
                        break;
                    }
                    float margin = Counting((short)a, (short)b, seat);
                    if (a == 1 && b == 2)
                    {
                        s_countAgreed = -1;
                        Counting(2, 1, seat);
                    }
                    else if (a == 3 || a == 2 && b == 2)
                    {
                        SettleCount(margin);
                    }
                    break;
            }
        }

        // The finished game of the room is kept once, by its black player's host: in the records
        // store, and the winner's win in the friends' combat record.
        static void KeepFriendGame(short winColor)
        {
            string black = s_gameSeats[s_blackSeat], white = s_gameSeats[1 - s_blackSeat];
            if (s_session.name != black)
            {
                return;
            }
            int winner = winColor == (short)sellalia.StoneColor.SC_BLACK ? 1 : winColor == (short)sellalia.StoneColor.SC_WHITE ? 2 : 0;
            // The handicap stones as the game's board was set up with them.
            sellalia.BoardData setup = new sellalia.BoardData();
            setup.Init(s_board.size(), s_board.handicap());
            sellalia.BoardSize size = s_board.size();
            sellalia.BoardCell[,] cells = null;
            sellalia.StoneColor next = sellalia.StoneColor.SC_NONE;
            setup.GetData(ref size, ref cells, ref next);
            List<string> stones = new List<string>();
            for (int y = 0; y < (int)size; y++)
            {
                for (int x = 0; x < (int)size; x++)
                {
                    if (cells[y, x].stone == sellalia.StoneColor.SC_BLACK)
                    {
                        stones.Add("" + (char)('a' + x) + (char)('a' + y));
                    }
                }
            }
            TsdkRecords.KeepRecord(UnityEngine.Application.persistentDataPath, new TsdkRecords.Record
            {
                blackUid = Find(black, null).uin, black = black, whiteUid = Find(white, null).uin, white = white, winner = winner,
                date = DateTime.UtcNow.ToString("yyyy-MM-dd"), moves = string.Join(" ", s_moves), komi = s_komi,
                size = (int)size, setup = string.Join(" ", stones),
            });
            if (winner != 0)
            {
                RoomLines().Add(new[] { "wins", winner == 1 ? black : white, "1" });
                SaveRooms();
            }
        }

        // A rule kept as "lines,basic seconds,byo-yomi seconds,periods,handicap,komi,black seat"
        // into the rule; returns the black seat.
        static int ReadRule(string text, GORULE rule)
        {
            string[] part = text.Split(',');
            rule.nBoardSize = short.Parse(part[0]);
            rule.nBasicSecond = short.Parse(part[1]);
            rule.nByoyomiSecond = short.Parse(part[2]);
            rule.nAllowOverTimes = short.Parse(part[3]);
            rule.nHandicapNum = short.Parse(part[4]);
            rule.fKomi = float.Parse(part[5], System.Globalization.CultureInfo.InvariantCulture);
            return int.Parse(part[6]);
        }

        static List<string[]> RoomLines()
        {
            if (s_rooms == null)
            {
                s_rooms = File.Exists(RoomsFile()) ? File.ReadAllLines(RoomsFile()).Select(l => l.Split('\t')).Where(l => l.Length >= 3).ToList() : new List<string[]>();
            }
            return s_rooms;
        }

        static void SaveRooms()
        {
            File.WriteAllLines(RoomsFile(), RoomLines().Select(l => string.Join("\t", l)));
        }

        static string RoomsFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-friendrooms.txt");
        }
    }
}
