// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the friend rooms (the
// room list, creating and entering a room), the friends' combat record (friend-room wins), the
// invitations that players pass to each other, and the nickname service of the register popup.
// What other players did is kept in the file tsdk-friendrooms.txt of the data folder, one a line:
// "room<TAB>id<TAB>description<TAB>player,player", "wins<TAB>name<TAB>count",
// "invite<TAB>from<TAB>to<TAB>room id" (not yet delivered), "sent<TAB>from<TAB>to<TAB>message".
// Accounts that have no game name yet are listed in tsdk-unregistered.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RenviNor;

namespace Tsdk
{
    static partial class TsdkServer
    {
        static List<string[]> s_rooms;
        // Registered nicknames by account.
        static readonly Dictionary<string, string> s_nicknames = new Dictionary<string, string>();

        // True when the request is one of this part's.
        static bool ServeFriendRoom(int cmdId, byte[] request)
        {
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.FetchDateList:
                    OnFetchDateList(Read<U2TMsgFetchDateList>(request));
                    return true;
                case UnityToTSDK.ReqEnterPrivateRoom:
                    // A new room of the player's, who sits in it.
                    if (s_session != null)
                    {
                        RoomLines().Add(new[] { "room", "r" + (RoomLines().Count(l => l[0] == "room") + 1), s_session.name, s_session.name });
                        SaveRooms();
                        TsdkNative.Queue((int)TSDKMessageEvnet.OnTSDKRoomSuccess, new byte[0]);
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
                        SaveRooms();
                    }
                    Answer((int)TSDKMessageEvnet.OnTSDKQueryDateInfo, info);
                    return true;
                case UnityToTSDK.RelationRank:
                    U2TMsgRelationRankPara rank = Read<U2TMsgRelationRankPara>(request);
                    if (rank.iM_iRankID != (int)RankTypeKey.FriendCombatGains)
                    {
                        return false;
                    }
                    OnCombatGains(rank);
                    return true;
                case UnityToTSDK.TransToClientMsg:
                    // Passed on to the receiver; kept here, as no other player is online.
                    U2TMsgTransToClientMsg trans = Read<U2TMsgTransToClientMsg>(request);
                    Account to = Known(trans.dwRecvUin);
                    RoomLines().Add(new[] { "sent", s_session == null ? "" : s_session.name, to == null ? trans.dwRecvUin.ToString() : to.name, Encoding.UTF8.GetString(trans.szMsg, 0, trans.nMsgLen) });
                    SaveRooms();
                    return true;
                case UnityToTSDK.CS_TSDK_Upload_Register_UserName:
                    // The player is online: the invitations that wait for the player are delivered.
                    if (s_session != null)
                    {
                        DeliverInvites();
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
                        s_nicknames[s_session.name] = nickname;
                    }
                    SocialAnswer(cmdId, new Dictionary<string, object> { { "result", free ? 0 : 1 }, { "name", nickname }, { "uid", free ? s_session.uin : 0 } });
                    return true;
            }
            return false;
        }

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
            if (s_nicknames.TryGetValue(account.name, out name))
            {
                return name;
            }
            string unregistered = Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-unregistered.txt");
            return File.Exists(unregistered) && File.ReadAllLines(unregistered).Contains(account.name) ? string.Empty : account.name;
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
                string text = CGIMaker.GetInviteCgiMake(19, id.Length, 10, invite[1], room == null ? invite[1] : room[2], id);
                byte[] message = Encoding.UTF8.GetBytes(text);
                T2UMsgNotifyTransToClientMsg notice = new T2UMsgNotifyTransToClientMsg();
                notice.szTransparent = new byte[256];
                notice.dwSrcUin = Find(invite[1], null).uin;
                notice.iGameID = HallGameId;
                notice.nMsgLen = (short)message.Length;
                notice.szMsg = new byte[20480];
                Buffer.BlockCopy(message, 0, notice.szMsg, 0, message.Length);
                Answer((int)TSDKMessageEvnet.OnTSDKNotifyTransToClientMsg, notice);
            }
            SaveRooms();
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
