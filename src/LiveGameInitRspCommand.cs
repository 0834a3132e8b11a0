using strange.extensions.command.impl;

/// <summary>
/// A new game began in the live room (TSDKLiveProcess filled the room): the live view sets itself up for it.
/// </summary>
public class LiveGameInitRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.LiveInit);
    }
}
