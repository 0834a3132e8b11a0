/*
 * Base for command senders. It holds one NetConnection and, at call time, reads the current user's
 * uid, names, client type, grade, vip flag, occupation and country from UserInfoData, and the
 * server and room ids from LiveInfo. Send wraps a type id and an optional protobuf payload into a
 * NetMessage and queues it on the connection.
 */
using sellalia;


using DotNetClient;
using proto;

public class NetCommands
{
	private DotNetClient.NetConnection _connection;
	
	public NetCommands(DotNetClient.NetConnection con)
	{
		_connection = con;
	}
	
	public long getUid()
	{
		return SingletonBase<UserInfoData>.instance.self.uid;
	}
	
	protected byte[] getCiphertext()
	{
		return SingletonBase<UserInfoData>.instance.self.PCLoginCiphertext;
	}

    protected string getLocalName()
    {
        return SingletonBase<UserInfoData>.instance.self.userName;
    }

    protected string getForeignName()
    {
        return SingletonBase<UserInfoData>.instance.self.englishname;
    }

    protected int getServerId()
    {
        return LiveInfo.PCSrvID;
    }

    protected int getRoomId()
    {
        return LiveInfo.PCRoomID;
    }

    protected long getGameNo()
    {
        return RoomManage.getLiveRoom().gameInfo().GetGameNo();
    }

    protected int getClientType()
    {
        return SingletonBase<UserInfoData>.instance.self.clientType;
    }

    protected int getUserGrade()
	{
        return SingletonBase<UserInfoData>.instance.self.level;
	}
	
	protected int getUserVipFlag()
	{
        return SingletonBase<UserInfoData>.instance.self.vipFlag;
	}
	
	protected int getOccupation()
	{
        return SingletonBase<UserInfoData>.instance.self.occupation;
	}


    protected int getCountry()
    {
        return SingletonBase<UserInfoData>.instance.self.country;
    }

	protected virtual void Send(MsgTypeID msgTypeID)
	{
		Send<object>(msgTypeID, null);
	}
	
	protected virtual void Send<T>(MsgTypeID msgTypeID, T proto, byte flag = 0)
	{
        // A command object built without a connection turns every send into a no-op, as with the
        // initial instances in NetCommandsFactory.
        if (_connection == null) return;

		NetMessage message = new NetMessage();
		// The id is narrowed to short for the message header.
		message.setMsgTypeID((short)msgTypeID);
		message.setFlag(flag);
		// A null payload, as passed by Send(MsgTypeID), leaves the message with an empty proto.
		if (proto != null)
		{
			message.setProto<T>(proto);
		}
		else
		{
			message.resetProto();
		}
		
		_connection.SendNetMessage(message);
        Log.Info(string.Format("Send To {0}: {1},{2}",_connection.Tag,msgTypeID,(int)msgTypeID));
	}
}
