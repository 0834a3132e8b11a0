using strange.extensions.command.impl;

/// <summary>
/// Passes the check of the typed name (MsgCGIRegisterName) to GlobalView, for RegisterView.
/// </summary>
public class CheckRegisterNameRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(RegisterCommandEvent.CheckRegisterNameRsp, evt.data);
    }
}
