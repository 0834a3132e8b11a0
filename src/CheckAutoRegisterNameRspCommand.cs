using strange.extensions.command.impl;

/// <summary>
/// Passes the check of the made name (MsgCGIRegisterName) to GlobalView, for RegisterView.
/// </summary>
public class CheckAutoRegisterNameRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(RegisterCommandEvent.CheckAutoRegisterNameRsp, evt.data);
    }
}
