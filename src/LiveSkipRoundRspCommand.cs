using strange.extensions.command.impl;

/// <summary>
/// A player of the live game passed (SkipRoundResponse): the live view is told.
/// </summary>
public class LiveSkipRoundRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.Skip, evt.data);
    }
}
