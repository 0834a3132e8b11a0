// Stand-in for the game server behind the native TSDK (see TsdkServer.cs): the requests of
// friends, profiles, study progress, the guide, feedback and reports. Friendships and friend
// requests are what other players did: the server keeps them in the file tsdk-friends.txt of its
// data folder, one a line, "friend<TAB>name<TAB>name" or "request<TAB>from<TAB>to" (account names).
// The accounts signed in are in tsdk-online.txt, "name<TAB>process id" from login until that
// program quits; the online-friends list is the friends found there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using RenviNor;

namespace Tsdk
{
    static partial class TsdkServer
    {
        static List<string[]> s_links;
        // Study progress (section, node, step) per account.
        static readonly Dictionary<string, int[]> s_study = new Dictionary<string, int[]>();

        // True when the request is one of this part's.
        static bool ServeSocial(int cmdId, byte[] request)
        {
            switch ((UnityToTSDK)cmdId)
            {
                case UnityToTSDK.FetchFriendRequest:
                    OnFetchFriendRequest();
                    return true;
                case UnityToTSDK.OperateFriend:
                    OnOperateFriend(Read<U2TMsgOperateFriend>(request));
                    return true;
                case UnityToTSDK.OnlineListExt:
                    OnOnlineList(Read<U2TMsgOnlineListExt>(request));
                    return true;
                case UnityToTSDK.FriendOperateSwitch:
                    OnFriendSwitch(Read<U2TMsgFriendOperateSwitch>(request));
                    return true;
                case UnityToTSDK.QuerySingleMirror:
                    // The mirrors of the asked users (no element of one is read): as many as asked.
                    T2UMsgQuerySingleMirror mirror = new T2UMsgQuerySingleMirror();
                    mirror.szTransparent = new byte[256];
                    mirror.ElementFieldID = new int[16];
                    mirror.astSingleMirrorAllElementInfo = new TSingleMirrorAllElementInfo[1000];
                    mirror.iResultID = s_session == null ? -1 : 0;
                    mirror.iQueryUinNum = Read<U2TMsgQuerySingleMirror>(request).iQueryUinNum;
                    Answer((int)TSDKMessageEvnet.OnTSDKQuerySingleMirror, mirror);
                    return true;
                case UnityToTSDK.PushGuideLearnProgress:
                    if (s_session != null && !DataLines("tsdk-guided.txt").Any(l => l[0] == s_session.name))
                    {
                        // The accounts that went through the new-player guide, one a line.
                        File.AppendAllText(Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-guided.txt"), s_session.name + "\n");
                    }
                    SocialAnswer(cmdId, new Dictionary<string, object> { { "result", s_session == null ? -1 : 0 }, { "newbie", 0 } });
                    return true;
                case UnityToTSDK.CGIGetStudyProgress:
                    int[] progress;
                    s_study.TryGetValue(s_session == null ? "" : s_session.name, out progress);
                    progress = progress ?? new int[3];
                    SocialAnswer(cmdId, new Dictionary<string, object>
                    {
                        { "ret", 0 }, { "msg", "" }, { "studysection", progress[0] }, { "studynode", progress[1] }, { "studystep", progress[2] },
                    });
                    return true;
                case UnityToTSDK.CGIPsuhStudyProgress:
                    JsonElement body = CgiBody(request);
                    if (s_session != null)
                    {
                        s_study[s_session.name] = new[] { body.GetProperty("studysection").GetInt32(), body.GetProperty("studynode").GetInt32(), body.GetProperty("studystep").GetInt32() };
                    }
                    SocialAnswer(cmdId, new Dictionary<string, object> { { "ret", s_session == null ? -1 : 0 }, { "msg", "" } });
                    return true;
                case UnityToTSDK.CGIReportingData:
                    // A click count for the statistics, kept in tsdk-reports.txt ("account<TAB>type<TAB>
                    // subtype<TAB>count"): nothing in the client reads an answer.
                    JsonElement report = CgiBody(request);
                    File.AppendAllText(Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-reports.txt"), (s_session == null ? "" : s_session.name)
                        + "\t" + report.GetProperty("snstype") + "\t" + report.GetProperty("snssubtype") + "\t" + report.GetProperty("count") + "\n");
                    return true;
                case UnityToTSDK.SendFeedBack:
                    // Kept in tsdk-feedback.txt with the account it came from ("account<TAB>text", line
                    // breaks as spaces); the result says whether it was kept (not without a session).
                    U2TMsgSendFeedBackReq feedback = Read<U2TMsgSendFeedBackReq>(request);
                    if (s_session != null)
                    {
                        File.AppendAllText(Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-feedback.txt"),
                            s_session.name + "\t" + Text(feedback.szContent).Replace('\r', ' ').Replace('\n', ' ') + "\n");
                    }
                    Answer((int)TSDKMessageEvnet.OnTSDSendFeedBack, new T2UMsgSendFeedBack { Result = s_session != null });
                    return true;
            }
            return false;
        }

        // The signed-in account's switch "others may add me as a friend", set (type 2) or asked (1):
        // kept in tsdk-friend-switch.txt ("account<TAB>1|0", the last line counts), on until set off.
        static void OnFriendSwitch(U2TMsgFriendOperateSwitch request)
        {
            string name = s_session == null ? "" : s_session.name;
            if (request.iOperateSwitchType == 2 && s_session != null)
            {
                File.AppendAllText(Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-friend-switch.txt"), name + "\t" + request.dwBeAddedONOFF + "\n");
            }
            string[] kept = DataLines("tsdk-friend-switch.txt").LastOrDefault(l => l[0] == name && l.Length > 1);
            T2UMsgFriendOperateSwitch answer = new T2UMsgFriendOperateSwitch();
            answer.szTransparentBuffer = new byte[16];
            answer.iResultID = s_session == null ? -1 : 0;
            answer.iOperateSwitchType = request.iOperateSwitchType;
            answer.dwBeAddedONOFF = kept == null ? 1u : uint.Parse(kept[1]);
            Answer((int)TSDKMessageEvnet.OnTSDKFriendOperateSwitch, answer);
        }

        // The protobuf requests: the relation chain (friend list), a page of the session's friends.
        static bool ServeSocialPB(int messageId, byte[] message)
        {
            if (messageId != (int)MSG_TENCENT_TYPE.MSG_RELATION_CHAIN_REQUEST || s_session == null)
            {
                return false;
            }
            WelteRex.FetchRelationChainRequest request;
            using (MemoryStream body = new MemoryStream(message, 2, message.Length - 2))
            {
                request = ProtoBuf.Serializer.Deserialize<WelteRex.FetchRelationChainRequest>(body);
            }
            List<Account> friends = Links("friend", s_session).ToList();
            WelteRex.FetchRelationChainResponse answer = new WelteRex.FetchRelationChainResponse();
            answer.result = 0;
            answer.uid = request.uid;
            answer.friend_num = friends.Count;
            foreach (Account friend in friends.Skip(request.start_index ?? 0).Take(request.fetch_num ?? 20))
            {
                WelteRex.PlayerInfo info = new WelteRex.PlayerInfo();
                info.result = 0;
                info.uid = friend.uin;
                info.gameuin = friend.uin;
                info.user_name = friend.name;
                info.faceid = 0;
                info.dan = TsdkPlayers.DanOf(friend.name);
                info.vip = 0;
                info.friendship = 100;
                answer.relation_chain.Add(info);
            }
            // As the SDK hands protobuf answers on: the frame (2-byte big-endian length, body) in
            // the common answer's data.
            MemoryStream reply = new MemoryStream();
            ProtoBuf.Serializer.Serialize(reply, answer);
            TSDK_RSP_COMMON_DATA rsp = new TSDK_RSP_COMMON_DATA();
            rsp.nCmd = messageId;
            rsp.bDataLen = (int)reply.Length + 2;
            rsp.bData = new byte[1024];
            rsp.bData[0] = (byte)(reply.Length >> 8);
            rsp.bData[1] = (byte)reply.Length;
            Buffer.BlockCopy(reply.ToArray(), 0, rsp.bData, 2, (int)reply.Length);
            Answer((int)TSDKMessageEvnet.OnTSDKFetchRelationChain, rsp);
            return true;
        }

        // For the web stand-in: the profile of the account with that uid (its uin here), gameuin or
        // name, as the personal info service answers it; null for an account this server does
        // not know.
        internal static Dictionary<string, object> Profile(string uid, string uin, string name)
        {
            lock (s_lock)
            {
                Known(0);
                Account account = s_accounts.Values.FirstOrDefault(a => a.uin.ToString() == uid || a.uin.ToString() == uin || a.name == name);
                if (account == null)
                {
                    return null;
                }
                return new Dictionary<string, object>
                {
                    { "result", 0 }, { "uid", account.uin }, { "gameuin", account.uin }, { "username", RegisteredName(account) },
                    { "registertime", account.registerTime },
                    { "dan", TsdkPlayers.Of(account.name).dan }, { "selected", TsdkPlayers.Of(account.name).chosen ? 1 : 0 }, { "money", Box(account.uin).beans }, { "newbie", DataLines("tsdk-guided.txt").Any(l => l[0] == account.name) ? 0 : 1 },
                    { "friendtype", s_session != null && Links("friend", s_session).Contains(account) ? 1 : 0 },
                    // Its record: the wins, losses and draws of its kept games.
                    { "totalwin", MatchInfo(account.uin, 0)["win"] }, { "totallost", MatchInfo(account.uin, 0)["lose"] },
                    { "totalequal", TsdkRecords.Records().Count(r => r.winner == 0 && (r.blackUid == account.uin || r.whiteUid == account.uin)) },
                };
            }
        }

        // The friend requests sent to the session's account.
        static void OnFetchFriendRequest()
        {
            T2UMsgFetchFriendRequest answer = new T2UMsgFetchFriendRequest();
            answer.szTransparentBuffer = new byte[16];
            answer.astRequestList = new RequestInfo[20];
            if (s_session != null)
            {
                answer.dwUin = s_session.uin;
                foreach (Account from in Links("request", s_session).Take(20))
                {
                    answer.astRequestList[answer.iRequestNum].dwUin = from.uin;
                    answer.astRequestList[answer.iRequestNum].stDetailInfo.zName = from.name;
                    answer.astRequestList[answer.iRequestNum].Grade = TsdkPlayers.DanOf(from.name);
                    answer.iRequestNum++;
                }
            }
            Answer((int)TSDKMessageEvnet.OnTSDKFetchFriendRequest, answer);
        }

        // 1 ask, 2 accept, 3 delete, 4 refuse; accept and refuse answer a request of the other
        // (the requester), ask and delete come from the requester.
        static void OnOperateFriend(U2TMsgOperateFriend request)
        {
            Account requester = Known(request.dwRequesterUin);
            Account recipient = Known(request.dwRecipientUin);
            T2UMsgOperateFriend answer = new T2UMsgOperateFriend();
            answer.szTransparentBuffer = new byte[16];
            answer.iOperateType = request.iOperateType;
            answer.dwRequesterUin = request.dwRequesterUin;
            answer.dwRecipientUin = request.dwRecipientUin;
            if (requester == null || recipient == null || requester == recipient)
            {
                answer.iResultID = 1;
            }
            else
            {
                LoadLinks();
                s_links.RemoveAll(l => l[0] == "request" && Same(l, requester, recipient));
                if (request.iOperateType == 1)
                {
                    s_links.Add(new[] { "request", requester.name, recipient.name });
                }
                else if (request.iOperateType == 2 || request.iOperateType == 3)
                {
                    s_links.RemoveAll(l => l[0] == "friend" && (Same(l, requester, recipient) || Same(l, recipient, requester)));
                }
                if (request.iOperateType == 2)
                {
                    s_links.Add(new[] { "friend", requester.name, recipient.name });
                }
                File.WriteAllLines(LinksFile(), s_links.Select(l => string.Join("\t", l)));
            }
            Answer((int)TSDKMessageEvnet.OnTSDKOperateFriend, answer);
        }

        // Makes the two accounts (by uin) friends, as an accepted request does: 0 done, -1 friends
        // already, 1 either is unknown here or both are one. The transit server's follow calls it.
        public static int AddFriend(uint uin, uint friendUin)
        {
            lock (s_lock)
            {
                Account account = Known(uin);
                Account friend = Known(friendUin);
                if (account == null || friend == null || account == friend)
                {
                    return 1;
                }
                if (Links("friend", account).Contains(friend))
                {
                    return -1;
                }
                s_links.RemoveAll(l => l[0] == "request" && (Same(l, account, friend) || Same(l, friend, account)));
                s_links.Add(new[] { "friend", account.name, friend.name });
                File.WriteAllLines(LinksFile(), s_links.Select(l => string.Join("\t", l)));
                return 0;
            }
        }

        // The session's friends that are signed in now, the asked page of them.
        static void OnOnlineList(U2TMsgOnlineListExt request)
        {
            T2UMsgOnlineListExt answer = new T2UMsgOnlineListExt();
            answer.stUsrBaseInfo.szOpenID = new byte[46];
            answer.astPlayInfo = new TPlayerInfoExt[512];
            List<Account> online = s_session == null ? new List<Account>() : Links("friend", s_session).Where(f => OnlineLines().Any(l => l[0] == f.name)).ToList();
            answer.iOnlineTotalNum = online.Count;
            foreach (Account friend in online.Skip(Math.Max(0, request.iStartIndex)).Take(Math.Min(512, Math.Max(0, request.iStepNum))))
            {
                TPlayerInfoExt info = new TPlayerInfoExt();
                info.iRankIndex = request.iStartIndex + answer.iFriendNum;
                info.dwUin = friend.uin;
                info.dwOnlineStatus = 1;
                info.stPlayerExData.nNickLen = (short)Encoding.UTF8.GetByteCount(RegisteredName(friend));
                info.stPlayerExData.szNick = Bytes(RegisteredName(friend), 232);
                answer.astPlayInfo[answer.iFriendNum++] = info;
            }
            Answer((int)TSDKMessageEvnet.OnTSDKOnlineListExt, answer);
        }

        // At login: the account is online (in place of the one this program signed in before)
        // until this program quits.
        static void SetOnline(Account account)
        {
            string pid = Environment.ProcessId.ToString();
            List<string[]> others = OnlineLines().Where(l => l[1] != pid).ToList();
            if (others.Count == OnlineLines().Count)
            {
                AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
                {
                    lock (s_lock)
                    {
                        File.WriteAllLines(OnlineFile(), OnlineLines().Where(l => l[1] != pid).Select(l => string.Join("\t", l)));
                    }
                };
            }
            File.WriteAllLines(OnlineFile(), others.Select(l => string.Join("\t", l)).Concat(new[] { account.name + "\t" + pid }));
        }

        static List<string[]> OnlineLines()
        {
            return File.Exists(OnlineFile()) ? File.ReadAllLines(OnlineFile()).Select(l => l.Split('\t')).Where(l => l.Length == 2).ToList() : new List<string[]>();
        }

        static string OnlineFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-online.txt");
        }

        // The JSON body of a web service request (U2TMsgCGIReq).
        static JsonElement CgiBody(byte[] request)
        {
            U2TMsgCGIReq cgi = Read<U2TMsgCGIReq>(request);
            return JsonDocument.Parse(Encoding.UTF8.GetString(cgi.szData, 0, cgi.nDataLen)).RootElement;
        }

        // A web service answer (JSON) to the request cmdId.
        static void SocialAnswer(int cmdId, Dictionary<string, object> json)
        {
            byte[] data = JsonSerializer.SerializeToUtf8Bytes(json);
            T2UMsgCGIRsp rsp = new T2UMsgCGIRsp();
            rsp.nCmd = cmdId;
            rsp.nHttpCode = 200;
            rsp.nDataLen = data.Length;
            rsp.bData = new byte[102400];
            Buffer.BlockCopy(data, 0, rsp.bData, 0, data.Length);
            Answer((int)TSDKToUnity.RspCGI, rsp);
        }

        static bool Same(string[] link, Account from, Account to)
        {
            return link[1] == from.name && link[2] == to.name;
        }

        // The accounts linked to this one by kind: for "friend" either side, for "request" the
        // senders of the requests to it.
        static IEnumerable<Account> Links(string kind, Account account)
        {
            LoadLinks();
            foreach (string[] link in s_links)
            {
                if (link[0] == kind && link[2] == account.name)
                {
                    yield return Find(link[1], null);
                }
                else if (kind == "friend" && link[0] == kind && link[1] == account.name)
                {
                    yield return Find(link[2], null);
                }
            }
        }

        // The account of that uin among every account kept in the data folder (friends, PC
        // accounts, registered names, accounts online), not only those met in this run.
        static Account Known(uint uin)
        {
            LoadLinks();
            foreach (string[] link in s_links)
            {
                Find(link[1], null);
                Find(link[2], null);
            }
            foreach (string line in File.Exists(AccountsFile()) ? File.ReadAllLines(AccountsFile()) : new string[0])
            {
                Find(line.Split('\t')[0], null);
            }
            foreach (string account in Nicknames().Keys.ToList().Concat(OnlineLines().Select(l => l[0])))
            {
                Find(account, null);
            }
            return s_accounts.Values.FirstOrDefault(a => a.uin == uin);
        }

        // Read on each use: another program on the same data folder may have changed them.
        static void LoadLinks()
        {
            s_links = File.Exists(LinksFile())
                ? File.ReadAllLines(LinksFile()).Select(l => l.Split('\t')).Where(l => l.Length == 3).ToList()
                : new List<string[]>();
        }

        static string LinksFile()
        {
            return Path.Combine(UnityEngine.Application.persistentDataPath, "tsdk-friends.txt");
        }
    }
}
