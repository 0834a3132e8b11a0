using strange.extensions.command.impl;

/// <summary>
/// A player of the live game is back online (his id, a long): the live view unmasks his seat.
/// </summary>
public class LiveOnLineCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.OnLineCmd, evt.data);
    }
}
