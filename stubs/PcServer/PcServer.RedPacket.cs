// Stand-in for the transit server's red-packet service in live rooms (see PcServer.cs): a packet
// sent is paid with the sender's beans (the game server's box) and posted to every client in the
// sender's chat room; a grab takes a share, the last grab the rest, and the water bill lists the
// grabs. Following a packet's sender (MTID_CS_ADD_FRIEND) makes the two friends in the game
// server's friend store. The hall asks for the service's rules (the beans and shares of a packet).
using System;
using System.Collections.Generic;
using System.IO;
using proto;
using sellalia;

public static partial class PcServer
{
    class RedPacket
    {
        public PostRedPacketResponse post;
        public readonly List<RedPacketWaterBill> grabs = new List<RedPacketWaterBill>();
        public long Left() { long left = post.total_money; foreach (var g in grabs) left -= g.snmoney ?? 0; return left; }
    }
    static readonly Dictionary<long, RedPacket> redPackets = new Dictionary<long, RedPacket>();
    static readonly Random luck = new Random();
    // The service's rules: the beans of a packet, and its shares by its beans (a packet outside them is refused).
    static readonly RedPackageRangePara[] shareBands =
    {
        new RedPackageRangePara { min_money = 200, max_money = 10000, min_count = 2, max_count = 5, is_min_money_contain = true, is_max_money_contain = true },
        new RedPackageRangePara { min_money = 10000, max_money = 1000000, min_count = 2, max_count = 20, is_min_money_contain = false, is_max_money_contain = true },
    };

    static NetMessage RedPackets(Stream client, LogicalMessageWrap message)
    {
        var body = new MemoryStream(message.protocol);
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        lock (redPackets)
            switch ((MsgTypeID)message.msgid)
            {
                case MsgTypeID.MTID_CS_MOBILE_SEND_RED_PACKET_REQUEST:
                    var send = ProtoBuf.Serializer.Deserialize<MobileSendRedPacketRequest>(body);
                    bool kept = Array.Exists(shareBands, b => send.amount >= b.min_money && send.amount <= b.max_money && send.count >= b.min_count && send.count <= b.max_count);
                    int paid = !kept ? 1 : Tsdk.TsdkServer.Bet((uint)send.uid, (int)send.amount);
                    var post = new PostRedPacketResponse { errcode = paid, id = redPackets.Count + 1, uid = send.uid, tips = send.tips, room_no = send.room_no ?? 0, total_money = send.amount,
                        total_count = send.count, type = send.type, birth_time = now, sender_info = new RedPacketUserInfo { uid = send.uid, user_name = send.username, nick_name = send.nickname,
                        system_avatar_id = send.avatarid ?? 0, custom_avatar_md5 = send.avatarmd5, grade = send.grade ?? 0, occupation = send.occupation ?? 0 } };
                    if (paid != 0) return Wrap(MsgTypeID.MTID_SC_SEND_RED_PACKET_RESPOND, post);
                    redPackets[post.id] = new RedPacket { post = post };
                    Send(client, Wrap(MsgTypeID.MTID_SC_SEND_RED_PACKET_RESPOND, post));
                    ToRoom(post.room_no, Wrap(MsgTypeID.MTID_SC_POST_RED_PACKET, post));
                    return null;
                case MsgTypeID.MTID_CS_SNATCH_RED_PACKET_FIRST_REQUEST:
                    // 2: can grab, 5: grabbed already, 4: none left, 1: no such packet.
                    var first = ProtoBuf.Serializer.Deserialize<LTR_FirstSnatchRedPacket>(body);
                    RedPacket packet;
                    if (!redPackets.TryGetValue(first.red_id, out packet)) return Wrap(MsgTypeID.MTID_SC_SNATCH_RED_PACKET_FIRST_RESPOND, new RTL_FirstSnatchRedPacketRsp { errcode = 1, req_uid = first.uid, red_id = first.red_id });
                    int state = packet.grabs.Exists(g => g.userid == first.uid) ? 5 : packet.grabs.Count >= packet.post.total_count ? 4 : 2;
                    return Wrap(MsgTypeID.MTID_SC_SNATCH_RED_PACKET_FIRST_RESPOND, new RTL_FirstSnatchRedPacketRsp { errcode = state, req_uid = first.uid, red_id = first.red_id,
                        sender_uid = packet.post.uid, sender_name = packet.post.sender_info.user_name, message = packet.post.tips, cal_type = packet.post.type });
                case MsgTypeID.MTID_CS_SNATCH_RED_PACKET_SECOND_REQUEST:
                    // Type 1 gives a random share (at least 1), type 2 an even one; the last grab takes the rest.
                    var second = ProtoBuf.Serializer.Deserialize<LTR_SecondSnatchRedPacket>(body);
                    long uid = second.user_info == null ? 0 : second.user_info.uid;
                    if (!redPackets.TryGetValue(second.red_id, out packet)) return null;
                    var taken = packet.grabs.Find(g => g.userid == uid);
                    int leftCount = packet.post.total_count - packet.grabs.Count;
                    if (taken == null && leftCount > 0)
                    {
                        long left = packet.Left(), even = left / leftCount;
                        long share = leftCount == 1 ? left : packet.post.type == 1 ? 1 + (long)(luck.NextDouble() * Math.Max(0, 2 * even - 1)) : even;
                        taken = new RedPacketWaterBill { userid = uid, username = second.user_info.user_name, snmoney = share, birth_time = now, user_info = second.user_info };
                        packet.grabs.Add(taken);
                        Tsdk.TsdkServer.Give((uint)uid, share);
                    }
                    var got = new RTL_SecondSnatchRedPacketRsp { req_uid = uid, red_id = second.red_id, get_money = taken == null ? 0 : taken.snmoney ?? 0, room_id = packet.post.room_no, current_page_index = 0, total_page_count = 1 };
                    got.redpacket_packet.AddRange(packet.grabs);
                    return Wrap(MsgTypeID.MTID_SC_SNATCH_RED_PACKET_SECOND_RESPOND, got);
                case MsgTypeID.MTID_CS_REQUEST_RED_PACKET_WATER_BILL:
                    var asked = ProtoBuf.Serializer.Deserialize<LTR_RedPacketWaterBillReq>(body);
                    var bill = new RTL_RedPacketWaterBillInfo { red_uid = asked.red_uid, red_id = asked.red_id, current_page_index = 0, total_page_count = 1 };
                    if (redPackets.TryGetValue(asked.red_id, out packet)) bill.redpacket_packet.AddRange(packet.grabs);
                    return Wrap(MsgTypeID.MTID_SC_RESPONSE_RED_PACKET_WATER_BILL, bill);
                case MsgTypeID.MTID_CS_REQ_REDPACKET_HUBI_SEG_CONFIG:
                    // The rules that a packet sent must keep (above), which the hall asks for at its start.
                    var config = new RedPackageFuncPara { total_money_min = shareBands[0].min_money, total_money_max = shareBands[shareBands.Length - 1].max_money };
                    config.range_para_ary.AddRange(shareBands);
                    return Wrap(MsgTypeID.MTID_SC_REQ_REDPACKET_HUBI_SEG_CONFIG, config);
                case MsgTypeID.MTID_CS_ADD_FRIEND:
                    // 0: followed, -1: followed already (the game server's codes for the box).
                    var follow = ProtoBuf.Serializer.Deserialize<AddFriendRequest>(body);
                    int added = Tsdk.TsdkServer.AddFriend((uint)follow.uid, (uint)follow.other_id);
                    return Wrap(MsgTypeID.MTID_SC_ADD_FRIEND, new AddFriendResponse { error_code = added, uid = follow.uid, other_id = follow.other_id });
            }
        return null;
    }
}
