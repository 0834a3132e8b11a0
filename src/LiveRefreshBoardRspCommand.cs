using strange.extensions.command.impl;

/// <summary>
/// The live room's board changed: the live view draws it anew.
/// </summary>
public class LiveRefreshBoardRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.RefreshBoard);
    }
}
