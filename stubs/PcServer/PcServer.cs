// Stand-in for the PC chat server and the transit server (hosts that can't be had here): a small TCP
// server on 127.0.0.1 that reads the program's NetMessage frames and answers from what they hold.
// Ports: GAME_PCSERVER_PORT (chat, 8211) and GAME_TRANSIT_PORT (transit, 3661), the ones that the
// TSDK stand-in writes into CommonInfo.xml. Started by the host and by the tests; a second host
// started with the same ports uses the first one's server, so that their users meet.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using proto;
using sellalia;

public static partial class PcServer
{
    static readonly List<Stream> chatClients = new List<Stream>();
    // The message room (server, room; room 0: the lobby) that each chat connection is in, as it
    // last entered.
    static readonly Dictionary<Stream, (int server, int room)> chatRooms = new Dictionary<Stream, (int server, int room)>();
    // The bets taken on live games (paid), in order; the open ones are kept in transit-bets.txt too
    // (PcServer.Live.cs).
    static readonly List<MobileBetRequest> bets = new List<MobileBetRequest>();
    static bool started;

    public static int Port(string variable, int fallback)
    {
        int port;
        return int.TryParse(Environment.GetEnvironmentVariable(variable), out port) ? port : fallback;
    }

    public static void Start()
    {
        if (started) return;
        started = true;
        Listen(Port("GAME_PCSERVER_PORT", 8211), Chat);
        Listen(Port("GAME_TRANSIT_PORT", 3661), Transit);
    }

    static void Listen(int port, Func<Stream, NetMessage, NetMessage> answer)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        try
        {
            listener.Start();
        }
        catch (SocketException e) when (e.SocketErrorCode == SocketError.AddressAlreadyInUse)
        {
            // A host started with the ports of a running one uses that host's servers.
            UnityEngine.Debug.Log("PC server stand-in: port " + port + " is in use; its server answers");
            return;
        }
        new Thread(() =>
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client.GetStream(), answer)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    static void Serve(Stream stream, Func<Stream, NetMessage, NetMessage> answer)
    {
        var decoder = new NetMessageDecoder();
        var buffer = new byte[4096];
        try
        {
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                decoder.Write(buffer, read);
                NetMessage message;
                while (decoder.Read(out message))
                {
                    NetMessage reply = answer(stream, message);
                    if (reply != null) Send(stream, reply);
                }
            }
        }
        catch (IOException)
        {
        }
        lock (chatClients) { chatClients.Remove(stream); chatRooms.Remove(stream); }
    }

    static void Send(Stream stream, NetMessage message)
    {
        byte[] bytes = message.toBytes();
        lock (stream) stream.Write(bytes, 0, bytes.Length);
    }

    static NetMessage Reply<T>(MsgTypeID id, T body)
    {
        var message = new NetMessage();
        message.setMsgTypeID((short)id);
        message.setProto(body);
        return message;
    }

    static NetMessage Chat(Stream client, NetMessage message)
    {
        switch ((MsgTypeID)message.msgTypeID())
        {
            case MsgTypeID.MTID_CS_LOGIN_MESSAGE_SERVER:
                lock (chatClients) if (!chatClients.Contains(client)) chatClients.Add(client);
                return Reply(MsgTypeID.MTID_SC_LOGIN_MESSAGE_SERVER, new LoginMessageServerRespond { verify_result = 0 });
            case MsgTypeID.MTID_CS_GET_ALL_PEOPLE_NUMBER:
                int online;
                lock (chatClients) online = chatClients.Count;
                return Reply(MsgTypeID.MTID_SC_GET_ALL_PEOPLE_NUMBER, new PcAndMobileAllPeopleNum { pc_pnum = 0, mobile_pnum = online });
            case MsgTypeID.MTID_CS_ENTER_MESSAGE_ROOM:
                EnterMessageRoomRequest enter;
                if (message.getProto(out enter)) lock (chatClients) chatRooms[client] = (enter.serverid, enter.roomid);
                return null;
            case MsgTypeID.MTID_CS_GET_ROOMS_PEOPLE_NUMBER:
                // Each asked room with the chat connections in it (every client here is a mobile one).
                ReqGetRoomsPeopleNums rooms;
                if (!message.getProto(out rooms)) return null;
                var counts = new RoomsPeopleNumResult();
                lock (chatClients)
                    foreach (RoomIdentifier room in rooms.req_rooms)
                    {
                        int members = 0;
                        foreach (var member in chatRooms) if (member.Value == (room.serverid, room.roomid)) members++;
                        counts.respones_rooms.Add(new RoomIdentifier { serverid = room.serverid, roomid = room.roomid, pc_num = 0, mobile_num = members });
                    }
                return Reply(MsgTypeID.MTID_SC_GET_ROOMS_PEOPLE_NUMBER, counts);
            case MsgTypeID.MTID_CS_LEAVE_MESSAGE_ROOM:
                lock (chatClients) chatRooms.Remove(client);
                return null;
            case MsgTypeID.MTID_CS_SEND_CHAT_TO_MESSAGE:
                // The line goes to everyone in the sender's room, the sender too; the sender gets
                // the server's acceptance.
                SendChatMessageRequest said;
                if (!message.getProto(out said)) return null;
                NetMessage line = Reply(MsgTypeID.MTID_SC_BROADCAST_CHATMESSAGE, new ServerBroadcastChatMessage
                {
                    req_uid = said.req_uid, serverid = said.serverid, roomid = said.roomid, client_type = said.client_type, country = said.country,
                    local_name = said.local_name, foreign_name = said.foreign_name, user_grade = said.user_grade, type = said.type,
                    msg_content = said.msg_content, target_uid = said.target_uid, commonchat_menuid = said.commonchat_menuid, t_buffer = said.t_buffer,
                });
                ToRoom(said.roomid, line);
                return Reply(MsgTypeID.MTID_SC_SEND_DATA_RESPOND, new SendMessageDataRespond { rspd_uid = said.req_uid, serverid = said.serverid, roomid = said.roomid, ret_code = 0 });
            case MsgTypeID.MTID_CS_SEND_REF_BRANCH_TO_MESSAGE:
                // A reference branch goes to the sender's room as a chat line does.
                SendRefBranchToMessageRequest shared;
                if (!message.getProto(out shared)) return null;
                var branch = new ServerBroadcastRefBranch
                {
                    req_uid = shared.req_uid, serverid = shared.serverid, roomid = shared.roomid, client_type = shared.client_type, country = shared.country,
                    local_name = shared.local_name, foreign_name = shared.foreign_name, user_grade = shared.user_grade, set_piece_branch = shared.set_piece_branch,
                    branch_type = shared.branch_type, branch_num = BranchNumber(shared.roomid, shared.set_piece_branch), t_buffer = shared.t_buffer,
                };
                branch.ref_points.AddRange(shared.ref_points);
                ToRoom(shared.roomid, Reply(MsgTypeID.MTID_SC_BROADCAST_REF_BRANCH, branch));
                return Reply(MsgTypeID.MTID_SC_SEND_DATA_RESPOND, new SendMessageDataRespond { rspd_uid = shared.req_uid, serverid = shared.serverid, roomid = shared.roomid, ret_code = 0 });
        }
        return null;
    }

    // Sends the message to every chat connection in that message room.
    static void ToRoom(int roomid, NetMessage message)
    {
        List<Stream> room = new List<Stream>();
        lock (chatClients) foreach (var member in chatRooms) if (member.Value.room == roomid) room.Add(member.Key);
        foreach (Stream member in room)
        {
            try { Send(member, message); } catch (IOException) { }
        }
    }

    static NetMessage Transit(Stream client, NetMessage message)
    {
        TransitProtocol packet;
        if ((MsgTypeID)message.msgTypeID() != MsgTypeID.MTID_CS_TRANSITSERVER_PACKET || !message.getProto(out packet) || packet.main_buffer == null)
            return null;
        switch ((MsgTypeID)packet.main_buffer.msgid)
        {
            case MsgTypeID.MTID_CS_LOGIN_BEFORE_BET:
                MobileLoginBeforeBetRequest request = ProtoBuf.Serializer.Deserialize<MobileLoginBeforeBetRequest>(new MemoryStream(packet.main_buffer.protocol));
                return Wrap(MsgTypeID.MTID_SC_LOGIN_BEFORE_BET, new MobileLoginBeforeBetResponse { uid = request.muid, result = 0 });
            case MsgTypeID.MTID_CS_MOBILE_BET:
                // The bet and its service fee are paid with the bettor's beans, which the game server
                // keeps; a game that is over takes no more.
                MobileBetRequest bet = ProtoBuf.Serializer.Deserialize<MobileBetRequest>(new MemoryStream(packet.main_buffer.protocol));
                int paid = Tsdk.TsdkServer.IsOver(bet.room_no) ? (int)SC_MOBILE_BET_ErrorCode.NEC_SC_BET_GAME_OVER : Tsdk.TsdkServer.Bet((uint)bet.uid, bet.amount + (int)Fee(bet.room_no, bet.amount));
                if (paid == 0) lock (bets) { bets.Add(bet); betTimes[bet] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(); betClients[bet] = client; File.AppendAllText(BetsFile(), BetLine(bet) + "\n"); }
                return Wrap(MsgTypeID.MTID_SC_MOBILE_BET, new BetResponse { error_code = paid, uid = bet.uid, room_no = bet.room_no });
            case MsgTypeID.MTID_CS_BET_SUMMARY2:
                // The stage's bets on each side, the asker's own one and the one bet a stage each
                // player has; the odds share the stage's total among a side's backers.
                GetBetInfoRequest asked = ProtoBuf.Serializer.Deserialize<GetBetInfoRequest>(new MemoryStream(packet.main_buffer.protocol));
                var stage = new RoomBetSummary { stage = asked.stage ?? 0 };
                var summary = new BetSummary2Response { error_code = 0, uid = asked.uid, room_no = asked.room_no, amount = 0, expecting_amount = 0, bet_black = false, remainder_times = 1 };
                lock (bets)
                    foreach (MobileBetRequest b in bets.FindAll(b => b.room_no == asked.room_no && (b.stage ?? 0) == stage.stage))
                    {
                        bool black = Tsdk.TsdkServer.IsBlack(b.room_no, b.bet_uid);
                        if (black) { stage.blackcount++; stage.black_total += b.amount; } else { stage.whitecount++; stage.white_total += b.amount; }
                        if (b.uid == asked.uid) { summary.amount += b.amount; summary.bet_black = black; summary.remainder_times = 0; }
                    }
                long all = stage.black_total + stage.white_total;
                stage.black_odd = stage.black_total == 0 ? 1 : (double)all / stage.black_total;
                stage.white_odd = stage.white_total == 0 ? 1 : (double)all / stage.white_total;
                summary.expecting_amount = (long)(summary.amount * (summary.bet_black == true ? stage.black_odd : stage.white_odd));
                summary.bet_summary.Add(stage);
                return Wrap(MsgTypeID.MTID_SC_BET_SUMMARY2, summary);
        }
        return Jueyi(packet.main_buffer) ?? Bets(packet.main_buffer) ?? RedPackets(client, packet.main_buffer);
    }

    static NetMessage Wrap<T>(MsgTypeID id, T body)
    {
        var inner = new MemoryStream();
        ProtoBuf.Serializer.Serialize(inner, body);
        var packet = new TransitProtocol { main_buffer = new LogicalMessageWrap { msgid = (int)id, protocol = inner.ToArray() } };
        return Reply(MsgTypeID.MTID_SC_SEND_TO_TRANSIT_CLIENT, packet);
    }
}
