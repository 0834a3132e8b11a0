using strange.extensions.command.impl;

/// <summary>
/// The SDK could not log in while in the live room: the live view offers to reconnect.
/// </summary>
public class LiveLoginFailedRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.LoginFailed, evt.data);
    }
}
