// Stand-in for the transit server's Jueyi (AI review) task service: each player's points, review
// counts (with their expiry times), tasks and inviter, kept in transit-jueyi.json of the data folder
// (read again when another program on the folder has written it, written after each change), so
// they hold from one start to the next. A first query
// gives 5 points; an exchange turns RATE points into one review valid for DAYS days; naming an
// inviter (another player) gives the player 2 points, once, and the inviter 2 with its task. The
// four tasks are done by what the servers know of the player: 0 (support a player) a bet on a live
// game, 1 (a ranked game) a kept game of a ranked match, 2 (share) a share reported
// (MTID_CS_GOSHAREREQ), 3 (be an inviter) another player naming this one; a done task's 2 points
// are fetched once (MTID_CS_FETCHSCORE). The task config (MTID_CS_TASKCONFIG)
// is these rules: the rate and the days, and the rules' text that the panel's help shows; the
// review config (MTID_CS_GETCONFIG) their explanation, and the hall's red-dot check
// (MTID_CS_CHECK_JUEYI_REDPOINTS) says whether a task is to do, a task's points to fetch or an
// exchange open. The
// records screen's list of reviewed games (MTID_CS_MENUMOBILE) is empty: no game is kept reviewed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using proto;
using sellalia;

public static partial class PcServer
{
    const int Rate = 5, Days = 7;

    class JueyiPoints
    {
        public int score = 5;
        public bool seen;
        public long inviter;
        public List<long> owned = new List<long>();
        public bool shared;
        public List<int> fetched = new List<int>();
    }

    static readonly Dictionary<long, JueyiPoints> jueyi = new Dictionary<long, JueyiPoints>();
    static string jueyiText = string.Empty;
    static readonly JsonSerializerOptions jueyiJson = new JsonSerializerOptions { IncludeFields = true };

    static JueyiPoints Points(long uid)
    {
        JueyiPoints points;
        if (!jueyi.TryGetValue(uid, out points)) jueyi[uid] = points = new JueyiPoints();
        return points;
    }

    // A task's state for the player: status 0 to do, 1 done (its points to fetch), 2 fetched; the
    // inviter's task names the player who named it.
    static ItemStatus Task(long uid, int type)
    {
        JueyiPoints points = Points(uid);
        long invitee = 0;
        foreach (var other in jueyi) if (other.Value.inviter == uid) invitee = other.Key;
        bool bet;
        lock (PcServer.bets) bet = PcServer.bets.Exists(b => b.uid == uid);
        bool done = type == 0 ? bet || Tsdk.TsdkServer.BetHistory().Exists(b => b[0] == uid.ToString())
            : type == 1 ? Tsdk.TsdkRecords.Records().Exists(r => r.type == PCChessBookType.SJJ && (r.blackUid == uid || r.whiteUid == uid))
            : type == 2 ? points.shared : invitee != 0;
        return new ItemStatus { type = type, status = points.fetched.Contains(type) ? 2 : done ? 1 : 0, finishtimes = done ? 1 : 0, totaltimes = 1, addedscore = 2,
            friendName = invitee != 0 ? Tsdk.TsdkServer.Name(invitee) : null };
    }

    static T Read<T>(LogicalMessageWrap message)
    {
        return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(message.protocol ?? new byte[0]));
    }

    // Answers a Jueyi request on the points as the data folder holds them, and keeps them there.
    static NetMessage Jueyi(LogicalMessageWrap message)
    {
        lock (jueyi)
        {
            string file = Path.Combine(UnityEngine.Application.persistentDataPath, "transit-jueyi.json");
            string text = File.Exists(file) ? File.ReadAllText(file) : string.Empty;
            if (text.Length > 0 && text != jueyiText)
            {
                jueyi.Clear();
                foreach (var kept in JsonSerializer.Deserialize<Dictionary<long, JueyiPoints>>(text, jueyiJson)) jueyi[kept.Key] = kept.Value;
            }
            NetMessage answer = JueyiAnswer(message);
            jueyiText = JsonSerializer.Serialize(jueyi, jueyiJson);
            if (jueyiText != text && jueyi.Count > 0) File.WriteAllText(file, jueyiText);
            return answer;
        }
    }

    static NetMessage JueyiAnswer(LogicalMessageWrap message)
    {
        lock (jueyi)
            switch ((MsgTypeID)message.msgid)
            {
                case MsgTypeID.MTID_CS_JIFEN_QUERY:
                    JiFenQueryReq query = Read<JiFenQueryReq>(message);
                    JueyiPoints points = Points(query.uid);
                    var state = new JiFenQueryResp { errcode = 0, uid = query.uid, isinit = points.seen ? 1 : 0, curscore = points.score, replay_times = points.owned.Count,
                        latest_time = points.owned.Count == 0 ? 0 : points.owned[points.owned.Count - 1], isfilli_invitor = points.inviter != 0 ? 1 : 0, invitor = points.inviter };
                    for (int type = 0; type < 4; type++)
                        state.items.Add(Task(query.uid, type));
                    points.seen = true;
                    return Wrap(MsgTypeID.MTID_SC_JIFEN_QUERY, state);
                case MsgTypeID.MTID_CS_JIFEN_EXCHANGE:
                    JiFenExchangeReq exchange = Read<JiFenExchangeReq>(message);
                    JueyiPoints payer = Points(exchange.uid);
                    if (payer.score < Rate)
                        return Wrap(MsgTypeID.MTID_SC_JIFEN_EXCHANGE, new JiFenExchangeResp { errcode = (int)TaskErrorCode.USER_JIFENLACK, uid = exchange.uid });
                    payer.score -= Rate;
                    payer.owned.Add(DateTimeOffset.UtcNow.AddDays(Days).ToUnixTimeSeconds());
                    return Wrap(MsgTypeID.MTID_SC_JIFEN_EXCHANGE, new JiFenExchangeResp { errcode = 0, uid = exchange.uid });
                case MsgTypeID.MTID_CS_FETCHSCORE:
                    // A done task's points, once: a task not done or already fetched gives none.
                    FetchScoreReq fetch = Read<FetchScoreReq>(message);
                    ItemStatus task = Task(fetch.uid, fetch.type);
                    if (task.status != 1)
                        return Wrap(MsgTypeID.MTID_SC_FETCHSCORE, new FetchScoreResp { errcode = (int)TaskErrorCode.SYSTEM_ERROR, uid = fetch.uid });
                    Points(fetch.uid).score += task.addedscore.Value;
                    Points(fetch.uid).fetched.Add(fetch.type);
                    task.status = 2;
                    return Wrap(MsgTypeID.MTID_SC_FETCHSCORE, new FetchScoreResp { errcode = 0, uid = fetch.uid, item = task });
                case MsgTypeID.MTID_CS_GOSHAREREQ:
                    GoShareReq share = Read<GoShareReq>(message);
                    if (share.type == 2) Points(share.uid).shared = true;
                    return Wrap(MsgTypeID.MTID_SC_GOSHAREREQ, new GoShareResp { errcode = 0, uid = share.uid });
                case MsgTypeID.MTID_CS_CURVERECORD:
                    // Type 0: the reviews owned (by expiry time); this server keeps no used or
                    // expired ones.
                    QueryCurveRecordReq record = Read<QueryCurveRecordReq>(message);
                    var history = new QueryCurveRecordResp { errcode = 0, uid = record.uid };
                    if (record.type == 0) history.timestamp.AddRange(Points(record.uid).owned);
                    return Wrap(MsgTypeID.MTID_SC_CURVERECORD, history);
                case MsgTypeID.MTID_CS_TASKCONFIG:
                    // The rules' text: each list is a title, then its lines; the hall's red dot is on.
                    var config = new TaskConfigResp { errcode = 0, useredpoint = 1, validdays = Days, exchange_rate = Rate };
                    config.jifen.AddRange(new[] { "积分规则", "首次进入得5积分", "每完成一项任务得2积分", "填写邀请人，双方各得2积分" });
                    config.zige.AddRange(new[] { "复盘资格", Rate + "积分兑换1次绝艺复盘", "复盘资格" + Days + "天内有效" });
                    return Wrap(MsgTypeID.MTID_SC_TASKCONFIG, config);
                case MsgTypeID.MTID_CS_GETCONFIG:
                    // The review's config: a recommendation at every move, and its explanation.
                    var review = new ConfigResp { errcode = 0, recommend_freq = 1 };
                    review.explains.AddRange(new[] { "绝艺复盘", Rate + "积分兑换1次复盘", "复盘资格" + Days + "天内有效" });
                    return Wrap(MsgTypeID.MTID_SC_GETCONFIG, review);
                case MsgTypeID.MTID_CS_CHECK_JUEYI_REDPOINTS:
                    // The hall's red dot: a task to do, a done one's points to fetch, an exchange
                    // open while the player has the points for it.
                    CheckRedpointsReq check = Read<CheckRedpointsReq>(message);
                    List<ItemStatus> tasks = new List<ItemStatus>();
                    for (int type = 0; type < 4; type++) tasks.Add(Task(check.uid, type));
                    return Wrap(MsgTypeID.MTID_SC_CHECK_JUEYI_REDPOINTS, new CheckRedpointsResp { errcode = 0, uid = check.uid, isTask = tasks.Exists(t => t.status == 0) ? 1 : 0,
                        isFetchScore = tasks.Exists(t => t.status == 1) ? 1 : 0, isExchange = Points(check.uid).score >= Rate ? 1 : 0 });
                case MsgTypeID.MTID_CS_FULLINVITERREQ:
                    FullInviterReq invite = Read<FullInviterReq>(message);
                    JueyiPoints invited = Points(invite.uid);
                    if (invite.invitedUid == invite.uid)
                        return Wrap(MsgTypeID.MTID_SC_FULLINVITERREQ, new FullInviterResp { errcode = (int)TaskErrorCode.SYSTEM_ERROR });
                    if (invited.inviter != 0)
                        return Wrap(MsgTypeID.MTID_SC_FULLINVITERREQ, new FullInviterResp { errcode = (int)TaskErrorCode.USER_FULLED_INVITER });
                    invited.inviter = invite.invitedUid;
                    invited.score += 2;
                    return Wrap(MsgTypeID.MTID_SC_FULLINVITERREQ, new FullInviterResp { errcode = 0 });
                case MsgTypeID.MTID_CS_MENUMOBILE:
                    // The player's records that Jueyi reviewed (the records screen's Jueyi tab):
                    // this server keeps reviews, not reviewed games, so the list is empty.
                    ChessBookReqMobile menu = Read<ChessBookReqMobile>(message);
                    return Wrap(MsgTypeID.MTID_SC_MENUMOBILE, new ChessBookResp { errcode = 0, curPage = menu.page, totalpage = 0 });
            }
        return null;
    }
}
