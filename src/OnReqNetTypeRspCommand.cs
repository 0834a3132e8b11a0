using strange.extensions.command.impl;

/// <summary>
/// The network type (T2UMsgNetworkType) goes to the room view. The whole event is forwarded.
/// </summary>
public class OnReqNetTypeRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.ReqNetTypeRsp, evt);
    }
}
