using strange.extensions.command.impl;

/// <summary>
/// Passes the registration answer (MsgCGIRegisterPlayerInfo) to GlobalView, for RegisterView.
/// </summary>
public class RegisterPlayerinforsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(RegisterCommandEvent.RegisterPlayerInfoRsq, evt.data);
    }
}
