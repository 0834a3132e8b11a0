using strange.extensions.command.impl;

/// <summary>
/// The SDK is connected again: the live view fetches the live game anew.
/// </summary>
public class LiveConnSuccessRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.ConnSuccessCmd);
    }
}
