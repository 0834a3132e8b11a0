using strange.extensions.command.impl;

/// <summary>
/// A player's clock went into overtime (TCMD_NOTIFY_OVERTIME): the room view shows that player's
/// time left.
/// </summary>
public class OverTimeCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.OverTimeRsp, evt.data);
    }
}
