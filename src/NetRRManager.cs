/*
 * Sends a request through the transit connection after registering a callback under the response
 * ID's name, so the reply is delivered to it through EventManager.
 */
using sellalia;
using strange.extensions.injector.api;

public class NetRRManager : SingletonBase<NetRRManager>
{
    public void Request<T>(MsgTypeID msgRequestID, MsgTypeID msgResponseID, T logicalPackage, CallBack callback , bool isShowRing = true)
    {
        if (isShowRing)
        {
            MessageBox.ShowRing();
        }
        // Registering before the send puts the listener in place before the reply can be
        // dispatched.
        SingletonBase<EventManager>.instance.Register(msgResponseID.ToString(), callback);
        SingletonBase<NetCommandsFactory>.instance.TransitOtherCommands.Request<T>(msgRequestID, logicalPackage);
    }
}
