// Stand-in for the transit server's betting service on live games (see PcServer.cs, which takes
// the bets): a stage's odds, its backers on each side and the asker's bets in the rooms, all from
// the bets it has taken.
using System.Collections.Generic;
using System.IO;
using proto;
using sellalia;

public static partial class PcServer
{
    // When each bet was taken (unix seconds).
    static readonly Dictionary<MobileBetRequest, long> betTimes = new Dictionary<MobileBetRequest, long>();

    static NetMessage Bets(LogicalMessageWrap message)
    {
        switch ((MsgTypeID)message.msgid)
        {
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
                // The asker's bets, not yet settled (result 3: the game goes on).
                MyRoomBetInfoRequest mine = ProtoBuf.Serializer.Deserialize<MyRoomBetInfoRequest>(new MemoryStream(message.protocol));
                var info = new MyRoomBetInfoResponse { error_code = 0, uid = mine.uid };
                lock (bets)
                    foreach (MobileBetRequest b in bets.FindAll(b => b.uid == mine.uid))
                    {
                        string[] names = Tsdk.TsdkServer.Players(b.room_no);
                        info.bet_info.Add(new MyRoomBetInfo { room_no = b.room_no, server_id = 1, black_name = names[0], white_name = names[1], stage = b.stage ?? 0,
                            result = 3, bet_black = Tsdk.TsdkServer.IsBlack(b.room_no, b.bet_uid), bet_amount = b.amount, win_amount = 0, client_type = 0, bet_time = betTimes[b] });
                    }
                return Wrap(MsgTypeID.MTID_SC_MY_ROOM_BET_INFO, info);
        }
        return null;
    }

    static List<MobileBetRequest> StageBets(int room, int stage)
    {
        lock (bets) return bets.FindAll(b => b.room_no == room && (b.stage ?? 0) == stage);
    }
}
