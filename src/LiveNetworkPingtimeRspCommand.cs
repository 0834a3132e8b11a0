using strange.extensions.command.impl;

/// <summary>
/// The network quality (RenviNor.T2UMsgNetworkPingtime) goes to the live view's signal bars.
/// </summary>
public class LiveNetworkPingtimeRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.NetworkPingtimeRsp, evt.data);
    }
}
