// Stand-in for the transit server's betting service on live games (see PcServer.cs, which takes
// the bets): a stage's odds, its backers on each side and the asker's bets in the rooms, all from
// the bets it has taken; when a live game ends (the TSDK stand-in's clock) its bets are settled.
// The open bets are kept in transit-bets.txt of the data folder, a bet a line: `time uid room stage
// bet_uid amount` (time in unix seconds), read when the server is first used, so that a restart and
// a second host have them; a settled bet leaves the file (a bet another host settled is not settled
// again).
// The service fee of a bet is read from transit-bet-fees.txt of the data folder, a band a line:
// `min max fee fee23`, a stake above min and up to max pays fee (fee23 in a game-appreciation room,
// the one whose players are 棋局欣赏黑 and 棋局欣赏白); a stake in no band pays none. The bands are
// the config that the guess panel asks for (para_type 43 of MTID_SC_CLIENT_CONFIG_PARA_NOTIFICATION).
// Also the numbers of the reference branches shared in a live room's chat (PcServer.cs passes
// them on): the n-th branch shared in a room from one move is branch n of that move.
using System.Collections.Generic;
using System.IO;
using proto;
using sellalia;

public static partial class PcServer
{
    // When each bet was taken (unix seconds).
    static readonly Dictionary<MobileBetRequest, long> betTimes = new Dictionary<MobileBetRequest, long>();
    // The transit connection that each bet came on, and each settled bet's result (0 black won,
    // 1 white won, 2 draw) and what it won (less the stake; a lost bet its stake, negative).
    static readonly Dictionary<MobileBetRequest, Stream> betClients = new Dictionary<MobileBetRequest, Stream>();
    static readonly Dictionary<MobileBetRequest, long[]> betResults = new Dictionary<MobileBetRequest, long[]>();

    static PcServer()
    {
        if (File.Exists(BetsFile()))
            foreach (string line in File.ReadAllLines(BetsFile()))
            {
                long[] f = System.Array.ConvertAll(line.Split(' '), long.Parse);
                var bet = new MobileBetRequest { uid = f[1], room_no = (int)f[2], stage = (int)f[3], bet_uid = f[4], amount = (int)f[5] };
                bets.Add(bet);
                betTimes[bet] = f[0];
            }
    }

    static string BetsFile()
    {
        return Path.Combine(UnityEngine.Application.persistentDataPath, "transit-bets.txt");
    }

    static string BetLine(MobileBetRequest b)
    {
        return betTimes[b] + " " + b.uid + " " + b.room_no + " " + (b.stage ?? 0) + " " + b.bet_uid + " " + b.amount;
    }

    // The branches shared so far in each room from each move ("room/start round").
    static readonly Dictionary<string, int> sharedBranches = new Dictionary<string, int>();

    static int BranchNumber(int room, proto.SetPieceBranch branch)
    {
        string key = room + "/" + (branch.start_round ?? 0);
        lock (sharedBranches)
        {
            int shared;
            sharedBranches.TryGetValue(key, out shared);
            return sharedBranches[key] = shared + 1;
        }
    }

    static List<BetFeeRangePara> FeeBands()
    {
        string file = Path.Combine(UnityEngine.Application.persistentDataPath, "transit-bet-fees.txt");
        var bands = new List<BetFeeRangePara>();
        if (File.Exists(file))
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 4)
                    bands.Add(new BetFeeRangePara { min_value = long.Parse(f[0]), max_value = long.Parse(f[1]), room_normal_fee = long.Parse(f[2]), room_23_fee = long.Parse(f[3]) });
            }
        return bands;
    }

    static long Fee(int room, long stake)
    {
        string[] names = Tsdk.TsdkServer.Players(room);
        BetFeeRangePara band = FeeBands().Find(b => stake > b.min_value && stake <= b.max_value);
        return band == null ? 0 : names[0] == "棋局欣赏黑" && names[1] == "棋局欣赏白" ? band.room_23_fee : band.room_normal_fee;
    }

    static NetMessage Bets(LogicalMessageWrap message)
    {
        switch ((MsgTypeID)message.msgid)
        {
            case MsgTypeID.MIID_CS_MOBILE_BET_FEE_CONFIG:
                var config = new ClientConfigPara { para_type = 43 };
                config.para_betfee_array.AddRange(FeeBands());
                var notification = new ClientConfigParaNotification { error_code = 0 };
                notification.configpara_array.Add(config);
                return Wrap(MsgTypeID.MTID_SC_CLIENT_CONFIG_PARA_NOTIFICATION, notification);
            case MsgTypeID.MTID_CS_BET_RATIO:
                // Each side's stake of the stage; the side with more is the one the room backs
                // (1 black, 2 white, 0 even).
                GetBetInfoRequest asked = ProtoBuf.Serializer.Deserialize<GetBetInfoRequest>(new MemoryStream(message.protocol));
                long black = 0, white = 0;
                foreach (MobileBetRequest b in StageBets(asked.room_no, asked.stage ?? 0))
                    if (Tsdk.TsdkServer.IsBlack(b.room_no, b.bet_uid)) black += b.amount; else white += b.amount;
                return Wrap(MsgTypeID.MTID_SC_BET_RATIO, new BetRatioResponse
                    { error_code = 0, stage = asked.stage ?? 0, black_total = black, white_total = white, support_side = black > white ? 1 : white > black ? 2 : 0 });
            case MsgTypeID.MTID_CS_BET_STAGEDETAIL:
                GetBetStageDetailInfoRequest detail = ProtoBuf.Serializer.Deserialize<GetBetStageDetailInfoRequest>(new MemoryStream(message.protocol));
                var fans = new RoomBetStageDetailResponse { error_code = 0, uid = detail.uid, room_no = detail.room_no };
                foreach (MobileBetRequest b in StageBets(detail.room_no, detail.stage))
                    (Tsdk.TsdkServer.IsBlack(b.room_no, b.bet_uid) ? fans.blackFans : fans.whiteFans)
                        .Add(new FansInfo { uid = b.uid, nickname = Tsdk.TsdkServer.Name(b.uid), betMoney = b.amount, client_type = 0 });
                return Wrap(MsgTypeID.MTID_SC_BET_STAGEDETAIL, fans);
            case MsgTypeID.MTID_CS_MY_ROOM_BET_INFO:
                // The asker's bets, settled or not (result 3: the game goes on).
                MyRoomBetInfoRequest mine = ProtoBuf.Serializer.Deserialize<MyRoomBetInfoRequest>(new MemoryStream(message.protocol));
                var info = new MyRoomBetInfoResponse { error_code = 0, uid = mine.uid };
                lock (bets)
                    foreach (MobileBetRequest b in bets.FindAll(b => b.uid == mine.uid))
                    {
                        string[] names = Tsdk.TsdkServer.Players(b.room_no);
                        info.bet_info.Add(new MyRoomBetInfo { room_no = b.room_no, server_id = 1, black_name = names[0], white_name = names[1], stage = b.stage ?? 0,
                            result = betResults.ContainsKey(b) ? (int)betResults[b][0] : 3, bet_black = Tsdk.TsdkServer.IsBlack(b.room_no, b.bet_uid), bet_amount = b.amount,
                            win_amount = betResults.ContainsKey(b) ? betResults[b][1] : 0, client_type = 0, bet_time = betTimes[b] });
                    }
                return Wrap(MsgTypeID.MTID_SC_MY_ROOM_BET_INFO, info);
        }
        return null;
    }

    // The game of that room is over (winner 0 draw, 1 black, 2 white): each of its bets wins its
    // share of the stage's whole stake as the side it backed has staked it (a draw gives each stake
    // back), which is paid to the bettor's beans and kept in the bettor's history by the game
    // server; the result goes to the bettor's transit connection.
    internal static void SettleBets(int room, int winner)
    {
        List<MobileBetRequest> open;
        lock (bets)
        {
            List<string> kept = File.Exists(BetsFile()) ? new List<string>(File.ReadAllLines(BetsFile())) : new List<string>();
            open = bets.FindAll(b => b.room_no == room && kept.Contains(BetLine(b)));
            kept.RemoveAll(l => open.Exists(b => BetLine(b) == l));
            File.WriteAllLines(BetsFile(), kept);
        }
        string[] names = Tsdk.TsdkServer.Players(room);
        foreach (MobileBetRequest b in open)
        {
            bool black = Tsdk.TsdkServer.IsBlack(room, b.bet_uid);
            long all = 0, side = 0;
            foreach (MobileBetRequest o in StageBets(room, b.stage ?? 0))
            {
                all += o.amount;
                side += Tsdk.TsdkServer.IsBlack(room, o.bet_uid) == black ? o.amount : 0;
            }
            long paid = winner == 0 ? b.amount : winner == (black ? 1 : 2) ? b.amount * all / side : 0;
            int result = winner == 1 ? 0 : winner == 2 ? 1 : 2;
            Stream to;
            long time;
            lock (bets)
            {
                betResults[b] = new long[] { result, paid - b.amount };
                betClients.TryGetValue(b, out to);
                time = betTimes[b];
            }
            Tsdk.TsdkServer.KeepBet((uint)b.uid, paid, new Dictionary<string, object>
            {
                { "room_no", room }, { "server_id", 1 }, { "black_name", names[0] }, { "white_name", names[1] }, { "bet_black", black ? 1 : 0 },
                { "bet_amount", b.amount }, { "result", result }, { "win_amount", paid > 0 ? paid : -b.amount }, { "stage", b.stage ?? 0 },
                { "client_type", 0 }, { "bet_time", time },
            });
            if (to == null) continue;
            try
            {
                Send(to, Wrap(MsgTypeID.MTID_SC_BET_RESULT, new MyBetResultResponse
                {
                    error_code = 0, uid = b.uid, room_no = room, server_id = 1, result = result, my_total_bet = b.amount, my_win_amount = paid, all_bet_amount = all,
                    black_info = new proto.PlayerInfo { username = names[0], nickname = names[0] }, white_info = new proto.PlayerInfo { username = names[1], nickname = names[1] },
                }));
            }
            catch (IOException)
            {
            }
        }
    }

    static List<MobileBetRequest> StageBets(int room, int stage)
    {
        lock (bets) return bets.FindAll(b => b.room_no == room && (b.stage ?? 0) == stage);
    }
}
