using strange.extensions.command.impl;

/// <summary>
/// The network delay (T2UMsgNetworkPingtime) goes to the room view. The whole event is forwarded.
/// </summary>
public class NetworkPingtimeRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.NetworkPingtimeRsp, evt);
    }
}
