using sellalia;
using strange.extensions.dispatcher.eventdispatcher.api;

public class TransitOtherNetEvents
{
    public TransitOtherNetEvents()
    {
    }

    public void Dispatch(sellalia.MsgTypeID msgType, byte[] msgBytes)
    {
        switch (msgType)
        {
            case MsgTypeID.MTID_SC_POST_RED_PACKET:
                {
                    proto.PostRedPacketResponse response;
                    TransitNetEvents.upPack<proto.PostRedPacketResponse>(out response, msgBytes);
                    // Red-packet replies are broadcast only on errcode 0.
                    if (response.errcode == 0)
                    {
                        MiscNetEvents.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData, response);
                    }
                }
                break;

        }
        // Every ID, handled here or not, is forwarded to EventManager under its name. When a
        // listener is registered for it, as NetRRManager does, its waiting ring is closed first;
        // another box that is open (a server notice) stays.
        if (SingletonBase<EventManager>.instance.EventContainKey(msgType.ToString()))
        {
            MessageBox.DestroyRing();
            RalmevelLog.ShowLog("message come =" + msgType.ToString());
        }
        SingletonBase<EventManager>.instance.Send(msgType.ToString(), msgBytes);
    }
}
