using strange.extensions.command.impl;

/// <summary>
/// The SDK lost its connection while in the live room: the live view says so.
/// </summary>
public class LiveConnDisconectRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.ConnDisconect);
    }
}
