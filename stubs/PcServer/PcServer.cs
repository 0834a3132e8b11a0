// Stand-in for the PC chat server and the transit server (hosts that can't be had here): a small TCP
// server on 127.0.0.1 that reads the program's NetMessage frames and answers from what they hold.
// Ports: GAME_PCSERVER_PORT (chat, 8211) and GAME_TRANSIT_PORT (transit, 3661), the ones that the
// TSDK stand-in writes into CommonInfo.xml. Started by the host and by the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using proto;
using sellalia;

public static class PcServer
{
    static readonly List<Stream> chatClients = new List<Stream>();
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
        listener.Start();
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
        lock (chatClients) chatClients.Remove(stream);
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
        }
        return null;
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
        }
        return null;
    }

    static NetMessage Wrap<T>(MsgTypeID id, T body)
    {
        var inner = new MemoryStream();
        ProtoBuf.Serializer.Serialize(inner, body);
        var packet = new TransitProtocol { main_buffer = new LogicalMessageWrap { msgid = (int)id, protocol = inner.ToArray() } };
        return Reply(MsgTypeID.MTID_SC_SEND_TO_TRANSIT_CLIENT, packet);
    }
}
