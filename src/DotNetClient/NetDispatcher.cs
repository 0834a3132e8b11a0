/*
 * Routes each decoded NetMessage by its type id. Chat-server replies and broadcasts, including the
 * login reply, go to one MiscNetEvents instance, the transit type goes to TransitNetEvents, and
 * any other id is dropped without a log. It runs on whatever thread calls
 * NetConnection.OnReceiveNetMessage.
 */
using DotNetClient;
using sellalia;

namespace DotNetClient
{    
    public class NetDispatcher : SingletonBase<NetDispatcher>
    {
		private MiscNetEvents _miscNetEvents = new MiscNetEvents();
		private TransitNetEvents _TransitNetEvents = new TransitNetEvents();
		
        public void Dispatch(NetMessage message)
        {
			MsgTypeID msgTypeID = (MsgTypeID)message.msgTypeID();
			switch (msgTypeID)
			{
			case MsgTypeID.MTID_SC_BROADCAST_CHATMESSAGE:
			case MsgTypeID.MTID_SC_BROADCAST_REF_BRANCH:
			case MsgTypeID.MTID_SC_SEND_DATA_RESPOND:
			case MsgTypeID.MTID_SC_GM_PUNISH_BROADCAST_RESPOND:
			case MsgTypeID.MTID_SC_GET_ALL_PEOPLE_NUMBER:
			case MsgTypeID.MTID_SC_GET_ROOMS_PEOPLE_NUMBER:
			{
				_miscNetEvents.Dispatch(message);
				break;
			}
			case MsgTypeID.MTID_SC_LOGIN_MESSAGE_SERVER:
			{
				_miscNetEvents.Dispatch(message);
				break;
			}
			case MsgTypeID.MTID_SC_SEND_TO_TRANSIT_CLIENT:
			{
				_TransitNetEvents.Dispatch(message);
				break;
			}
			}
        }
    }
}
