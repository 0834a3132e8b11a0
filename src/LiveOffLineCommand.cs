using strange.extensions.command.impl;

/// <summary>
/// A player of the live game went offline (his id, a long): the live view masks his seat.
/// </summary>
public class LiveOffLineCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.OffLineCmd, evt.data);
    }
}
