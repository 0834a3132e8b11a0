using strange.extensions.command.impl;

/// <summary>
/// The live game ended (LiveResultResponse: winner and points): the live view shows the result.
/// </summary>
public class LiveResultRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.LiveResult, evt.data);
    }
}
