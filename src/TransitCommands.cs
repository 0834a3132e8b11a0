/*
 * Base for commands sent over the transit connection. Most requests are serialized with protobuf
 * and wrapped with their message ID inside one transit packet, while the lobby selection is sent
 * directly under its own ID.
 */
using System.IO;
using DotNetClient;
using sellalia;


public class TransitCommands : NetCommands
{
    public TransitCommands(NetConnection con) : base(con) { }

    public void SelectLobbyRequest()
    {
        proto.RegisterTransitServer request = new proto.RegisterTransitServer();
        request.transitsvrid = 1;
        // Sent as a plain message carrying transit server ID 1, without the wrapping that
        // sendLogicalPackage adds.
        this.Send<proto.RegisterTransitServer>(MsgTypeID.MTID_CS_SELECT_LOBBY_REQUEST, request, 0);
    }


    public void LoginBeforeBet()
    {
        proto.MobileLoginBeforeBetRequest request = new proto.MobileLoginBeforeBetRequest();
        request.muid = getUid();
        request.ciphertext = getCiphertext();
        Log.Info("LoginBeforeBet muid:" + request.muid);
        sendLogicalPackage<proto.MobileLoginBeforeBetRequest>(MsgTypeID.MTID_CS_LOGIN_BEFORE_BET, request);
    }

    /// <summary>
    /// Uses two-layer framing: the payload's protobuf bytes and its numeric ID go into a
    /// LogicalMessageWrap. That wrap becomes TransitProtocol.main_buffer, which is sent under the
    /// single outer transit packet ID, and TransitNetEvents undoes this when a reply arrives.
    /// </summary>
    protected void sendLogicalPackage<T>(sellalia.MsgTypeID msgTypeID, T logicalPackage)
    {
        Log.Info(string.Format("sendLogicalPackage: {0}, {1}", msgTypeID, (int)msgTypeID));
        MemoryStream logicalStream = new MemoryStream();
        ProtoBuf.Serializer.Serialize<T>(logicalStream, logicalPackage);

        proto.LogicalMessageWrap pbLogicalMsgWrap = new proto.LogicalMessageWrap();
        pbLogicalMsgWrap.msgid = (int)msgTypeID;
        pbLogicalMsgWrap.protocol = logicalStream.ToArray();

        proto.TransitProtocol request = new proto.TransitProtocol();
        request.main_buffer = pbLogicalMsgWrap;

        this.Send<proto.TransitProtocol>(sellalia.MsgTypeID.MTID_CS_TRANSITSERVER_PACKET, request);
    }
}
