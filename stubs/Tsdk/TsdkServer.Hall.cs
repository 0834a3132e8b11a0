// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// the hall: its mail count, online numbers, marquee and live list, dan choice, rank lists. The
// players' dans (TsdkPlayers) are kept in the data folder, so a test can give an account its dan
// before the run; the web stand-in reads them too. Beans and diamonds are the mail box's
// (TsdkServer.Mail.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RenviNor;

namespace Tsdk
{
    /// <summary>
    /// What the game server keeps of each player by account name: the dan (0 is 18级, 26 is 9段)
    /// and whether the player has chosen it. A line of tsdk-players.txt in the data folder is
    /// "name dan chosen(0/1)"; a player not listed has not chosen a dan yet.
    /// </summary>
    public static class TsdkPlayers
    {
        public class Player
        {
            public string name;
            public int dan;
            public bool chosen;
        }

        static readonly object s_lock = new object();
        static Dictionary<string, Player> s_players;

        public static Player Of(string name)
        {
            lock (s_lock)
            {
                Load();
                Player player;
                if (!s_players.TryGetValue(name, out player))
                {
                    player = new Player { name = name };
                    s_players[name] = player;
                }
                return player;
            }
        }

        /// <summary>The kept dan of the name, 0 for a name not kept (not added, unlike Of).</summary>
        public static int DanOf(string name)
        {
            lock (s_lock)
            {
                Load();
                Player player;
                return s_players.TryGetValue(name, out player) ? player.dan : 0;
            }
        }

        /// <summary>The names of the players kept.</summary>
        public static List<string> Names()
        {
            lock (s_lock)
            {
                Load();
                return s_players.Keys.ToList();
            }
        }

        /// <summary>Writes the players back after a change.</summary>
        public static void Save()
        {
            lock (s_lock)
            {
                Load();
                File.WriteAllLines(FilePath(), s_players.Values.Select(p => p.name + " " + p.dan + " " + (p.chosen ? 1 : 0)));
            }
        }

        static void Load()
        {
            if (s_players != null)
            {
                return;
            }
            s_players = new Dictionary<string, Player>();
            if (!File.Exists(FilePath()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(FilePath()))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 3)
                {
                    s_players[f[0]] = new Player { name = f[0], dan = int.Parse(f[1]), chosen = f[2] == "1" };
                }
            }
        }

        static string FilePath()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-players.txt");
        }
    }

    static partial class TsdkServer
    {
        // The highest dan (9段).
        const int TopDan = 26;

        /// <summary>
        /// Players in each game scene by scene id, as the game's rooms fill them; the hall's
        /// online numbers are read from here.
        /// </summary>
        internal static readonly Dictionary<uint, uint> s_sceneOnline = new Dictionary<uint, uint>();

        // True when the request is one of this part's.
        static bool ServeHall(int cmdId, byte[] request)
        {
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.ReqMailNum:
                    // The hall asks for its system mail, then for its friend messages: the first
                    // count replaces the hall's (36902), the second adds to it (36901). Other
                    // asks are the mail screen's.
                    U2TMsgMailNum ask = Read<U2TMsgMailNum>(request);
                    bool system = ask.nServerTag == (ushort)EmailType.ET_MSG_TYPE_SYS;
                    if (!system && ask.nServerTag != (ushort)EmailType.ET_MSG_TYPE_FREIEND)
                    {
                        return false;
                    }
                    T2UMsgMailNum count = new T2UMsgMailNum();
                    count.nServerTag = system ? 36902 : 36901;
                    count.nMsgNum = system ? Box().mails.Count : Box().messages.Count;
                    Answer((int)TSDKMessageEvnet.OnTSDKMailNum, count);
                    return true;
                case UnityToTSDK.CGISelectDan:
                    OnSelectDan(cmdId, HallCGIBody(request));
                    return true;
                case UnityToTSDK.FetchHomeBroadCast:
                    OnHomeBroadcastList(Read<U2TMsgHomePageBroadcastList>(request));
                    return true;
                case UnityToTSDK.RelationRank:
                    OnRelationRank(Read<U2TMsgRelationRankPara>(request));
                    return true;
                case UnityToTSDK.GiveDonnerPara:
                    OnGiveDonnerPara(Read<U2TMsgGiveDonnerPara>(request));
                    return true;
                case UnityToTSDK.CGIGivenDonner:
                    OnGivenDonner(cmdId, HallCGIBody(request));
                    return true;
                case UnityToTSDK.ReqGameOnlineNumber:
                    T2UMsgGameOnlineNum online = new T2UMsgGameOnlineNum();
                    online.nGameID = GameDefine.GameId;
                    online.pSceneNodes = new _SceneOnlineNodeEx[20];
                    foreach (KeyValuePair<uint, uint> scene in s_sceneOnline.Where(s => s.Value > 0).Take(20))
                    {
                        online.pSceneNodes[online.nSceneNum].unSceneID = scene.Key;
                        online.pSceneNodes[online.nSceneNum].unOnline = scene.Value;
                        online.pSceneNodes[online.nSceneNum].tszSceneName = new byte[60];
                        online.nSceneNum++;
                    }
                    for (int i = online.nSceneNum; i < 20; i++)
                    {
                        online.pSceneNodes[i].tszSceneName = new byte[60];
                    }
                    Answer((int)TSDKMessageEvnet.OnGameOnlineNumberRsp, online);
                    HallNotices();
                    return true;
                case UnityToTSDK.REQ_OnlineTotalNumber:
                    // The total itself comes from the PC chat server (AppData); this answer only
                    // tells the hall to show it again.
                    TsdkNative.Queue((int)TSDKMessageEvnet.OnReqOnlineTotalNumber, new byte[0]);
                    return true;
            }
            return false;
        }

        // The hall's live list: the page of the live broadcasts (show type 1 of the live games
        // this server keeps, TsdkServer.Live.cs) from the asked index, in one result.
        static void OnHomeBroadcastList(U2TMsgHomePageBroadcastList request)
        {
            List<LiveShow> shows = Shows().FindAll(s => s.showType == 1);
            T2UMsgBroadcastList answer = new T2UMsgBroadcastList();
            answer.nTransparentLen = (short)request.szTransparent.Length;
            answer.szTransparent = request.szTransparent;
            answer.iGameID = request.iGameID;
            answer.iShowTypeNum = 1;
            answer.astFetchResult = new TFetchResult[8];
            for (int slot = 0; slot < 8; slot++)
            {
                answer.astFetchResult[slot].astShowInfo = new TShowInfo[30];
                for (int i = 0; i < 30; i++)
                {
                    answer.astFetchResult[slot].astShowInfo[i] = ShowInfo(null);
                }
            }
            TFetchResult result = answer.astFetchResult[0];
            result.iShowType = 1;
            result.iStartIndex = Math.Max(0, request.iStartIndex);
            for (int index = result.iStartIndex; index < shows.Count && result.iShowInfoNum < Math.Min(request.iShowTypeNum, 30); index++)
            {
                result.astShowInfo[result.iShowInfoNum++] = ShowInfo(shows[index]);
            }
            result.iShowInfoTotalNum = shows.Count;
            answer.astFetchResult[0] = result;
            Answer((int)TSDKMessageEvnet.OnTSDKHomePageBroadcastList, answer);
        }

        // A rank list: the friend lists hold the player and the friends (TsdkServer.Social.cs),
        // the server lists every account this server knows; by dan or by beans, highest first.
        // The page starts at the asked rank (counted from 1).
        static void OnRelationRank(U2TMsgRelationRankPara request)
        {
            RankTypeKey rank = (RankTypeKey)request.iM_iRankID;
            List<Account> players = new List<Account>();
            if (s_session != null && (rank == RankTypeKey.FriendDanRank || rank == RankTypeKey.FriendGoldRank))
            {
                players.Add(s_session);
                players.AddRange(Links("friend", s_session).Where(a => a != s_session));
            }
            else if (s_session != null)
            {
                Known(0);
                players.AddRange(s_accounts.Values);
            }
            bool dan = rank == RankTypeKey.FriendDanRank || rank == RankTypeKey.TotalServerDanRank;
            List<Account> ranked = players.Distinct().OrderByDescending(a => dan ? TsdkPlayers.Of(a.name).dan : Box(a.uin).beans).ToList();

            AnswerRank(request, ranked, player => dan ? TsdkPlayers.Of(player.name).dan : (int)Box(player.uin).beans);
        }

        /// <summary>
        /// The whole server's dan list as the web rank service pages it: page (from 1) of 20 of
        /// every account this server keeps (met in this run, PC accounts, players with a dan,
        /// friends), highest dan first, as uid, avatarid, avatar_md5, grade (the dan), nickname.
        /// </summary>
        internal static List<object> DanRankPage(int page)
        {
            lock (s_lock)
            {
                Known(0);
                IEnumerable<string> pcAccounts = File.Exists(AccountsFile()) ? File.ReadAllLines(AccountsFile()).Select(l => l.Split('\t')[0]) : new string[0];
                foreach (string name in TsdkPlayers.Names().Concat(pcAccounts).Where(n => n.Length > 0))
                {
                    Find(name, null);
                }
                return s_accounts.Values.OrderByDescending(a => TsdkPlayers.Of(a.name).dan).ThenBy(a => a.name).Skip((page - 1) * 20).Take(20)
                    .Select(a => (object)new Dictionary<string, object>
                    {
                        { "uid", a.uin }, { "avatarid", 0 }, { "avatar_md5", "" }, { "grade", TsdkPlayers.Of(a.name).dan },
                        { "nickname", RegisteredName(a).Length > 0 ? RegisteredName(a) : a.name },
                    }).ToList();
            }
        }

        /// <summary>
        /// True when no account but the one of uid has taken the game name (the web service
        /// TXWQCheckUserName: a new name, or the player's own one checked at login).
        /// </summary>
        internal static bool NameFree(string name, string uid)
        {
            lock (s_lock)
            {
                Known(0);
                foreach (string account in Nicknames().Keys.ToList())
                {
                    Find(account, null);
                }
                return !s_accounts.Values.Any(a => a.uin.ToString() != uid && RegisteredName(a) == name);
            }
        }

        /// <summary>
        /// Registers the game name for the account of uid (the web service TXWQUpdateDirtyName);
        /// false when there is no such account or another account has taken the name.
        /// </summary>
        internal static bool Rename(string name, string uid)
        {
            lock (s_lock)
            {
                uint uin;
                Account account = uint.TryParse(uid, out uin) ? Known(uin) : null;
                if (account == null || !NameFree(name, uid))
                {
                    return false;
                }
                File.AppendAllText(NicknamesFile(), account.name + "\t" + name + "\n");
                return true;
            }
        }

        // The page of the ranked players that the request asks for, each with its value.
        static void AnswerRank(U2TMsgRelationRankPara request, List<Account> ranked, Func<Account, int> value)
        {
            T2UMsgRelationRank answer = new T2UMsgRelationRank();
            answer.nM_shTransparentLen = request.nM_shTransparentLen;
            answer.szM_ucTransparent = request.szM_ucTransparent;
            answer.dwM_unUin = request.dwM_unUin;
            answer.iM_iAccountType = request.iM_iAccountType;
            answer.iM_iGameID = request.iM_iGameID;
            answer.iM_iRankID = request.iM_iRankID;
            answer.iM_iMyRank = ranked.IndexOf(s_session) + 1;
            answer.iM_iAllFriendsCount = ranked.Count;
            answer.iM_iRankingStart = Math.Max(1, request.iM_iStartIndex);
            answer.astM_stRankInfo = new TRankInfoExt[60];
            for (int i = 0; i < 60; i++)
            {
                int index = answer.iM_iRankingStart - 1 + i;
                Account player = i < request.iM_iShowNum && index < ranked.Count ? ranked[index] : null;
                answer.astM_stRankInfo[i] = RankEntry(player, index + 1, player == null ? 0 : value(player));
                answer.iM_iNodeNum += player == null ? 0 : 1;
            }
            answer.iM_iRankingEnd = answer.iM_iRankingStart + answer.iM_iNodeNum - 1;
            Answer((int)TSDKMessageEvnet.OnTSDKRankList, answer);
        }

        static TRankInfoExt RankEntry(Account player, int rank, int value)
        {
            TRankInfoExt entry = new TRankInfoExt();
            string name = player == null ? string.Empty : player.name;
            entry.iM_iRankIndex = player == null ? 0 : rank;
            entry.dwM_uiUin = player == null ? 0 : player.uin;
            entry.iM_iAccountType = player == null ? 0 : 3;
            entry.iM_iRelationID = GameDefine.GameId;
            entry.iM_iValue = value;
            entry.szM_abOpenID = Bytes(name, 40);
            entry.nM_shOpenIDLen = (short)Math.Min(Encoding.UTF8.GetByteCount(name), 39);
            entry.szM_abyIdent = new byte[22];
            entry.szM_abNick = Bytes(name, 256);
            entry.nM_shNickLen = (short)Math.Min(Encoding.UTF8.GetByteCount(name), 255);
            // Every account has the default face 00 (faceid 0), at the web stand-in's address of CommonInfo.xml's PCDefaultHeaderUrl.
            string album = player == null ? string.Empty : string.Format(TsdkConfig.DefaultHeaderUrl, "00");
            entry.szM_abAlbumURL = Bytes(album, 256);
            entry.nM_shAlbumURLLen = (short)Encoding.UTF8.GetByteCount(album);
            return entry;
        }

        // The champagne the player gave today: the uins given to, kept in the giver's box.
        const int DailyGifts = 10;
        const string GiftText = "送给您1000欢乐豆";

        static HashSet<uint> GiftsToday()
        {
            MailBox box = Box();
            if (box.giftDay != DateTime.Now.ToString("yyyy-MM-dd"))
            {
                box.giftDay = DateTime.Now.ToString("yyyy-MM-dd");
                box.gifted.Clear();
            }
            return box.gifted;
        }

        // For each asked friend 1 while the player may still give them champagne today, else 0.
        static void OnGiveDonnerPara(U2TMsgGiveDonnerPara request)
        {
            T2UMsgGiveDonnerPara answer = new T2UMsgGiveDonnerPara();
            answer.nTransparentLen = request.nTransparentLen;
            answer.szTransparent = request.szTransparent;
            answer.dwUin = s_session == null ? 0 : s_session.uin;
            answer.iMaxNum = DailyGifts;
            answer.iLeftNum = DailyGifts - GiftsToday().Count;
            answer.astDonnerInfo = new TDonnerInfo[60];
            for (int i = 0; i < Math.Min(request.iFriendNum, 60); i++)
            {
                answer.astDonnerInfo[i].dwUin = request.FriendUin[i];
                answer.astDonnerInfo[i].iValue = GiftsToday().Contains(request.FriendUin[i]) ? 0 : 1;
                answer.iNodeNum++;
            }
            Answer((int)TSDKMessageEvnet.OnTSDKGiveDonnerPara, answer);
        }

        // Champagne to a friend: once a friend a day, DailyGifts a day; it reaches the friend as a
        // friend message (TsdkServer.Mail.cs). 20003: already given to that friend today.
        static void OnGivenDonner(int cmdId, Dictionary<string, object> body)
        {
            object value;
            uint uin = body.TryGetValue("uin", out value) ? Convert.ToUInt32(value) : 0;
            HashSet<uint> given = GiftsToday();
            int result = s_session == null || uin == 0 || given.Count >= DailyGifts ? 1 : given.Contains(uin) ? 20003 : 0;
            if (result == 0)
            {
                given.Add(uin);
                MailFriendMessage(uin, s_session.name, GiftText);
            }
            HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", result }, { "leftnum", DailyGifts - given.Count } });
        }

        // The signed-in player's record.
        static TsdkPlayers.Player HallSelf()
        {
            return TsdkPlayers.Of(s_session == null ? string.Empty : s_session.name);
        }

        // The dan a player chooses: 0 (18级) to 26 (9段); another value is out of range.
        static void OnSelectDan(int cmdId, Dictionary<string, object> body)
        {
            object value;
            int dan = body.TryGetValue("dan", out value) ? Convert.ToInt32(value) : -1;
            if (dan < 0 || dan > TopDan)
            {
                HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 1000003 } });
                return;
            }
            TsdkPlayers.Player player = HallSelf();
            player.dan = dan;
            player.chosen = true;
            TsdkPlayers.Save();
            HallAnswerCGI(cmdId, new Dictionary<string, object> { { "result", 0 }, { "dan", dan } });
        }

        // The JSON body of a web service request.
        static Dictionary<string, object> HallCGIBody(byte[] request)
        {
            U2TMsgCGIReq req = Read<U2TMsgCGIReq>(request);
            return MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(req.szData, 0, req.nDataLen)) as Dictionary<string, object>
                ?? new Dictionary<string, object>();
        }

        // A web service answer: JSON text in T2UMsgCGIRsp, named by the request's command.
        static void HallAnswerCGI(int cmdId, Dictionary<string, object> answer)
        {
            byte[] json = Encoding.UTF8.GetBytes(MiniJSON.Json.Serialize(answer));
            T2UMsgCGIRsp rsp = new T2UMsgCGIRsp();
            rsp.nCmd = cmdId;
            rsp.nHttpCode = 200;
            rsp.nDataLen = json.Length;
            rsp.bData = new byte[102400];
            Buffer.BlockCopy(json, 0, rsp.bData, 0, json.Length);
            Answer((int)TSDKToUnity.RspCGI, rsp);
        }
    }
}
