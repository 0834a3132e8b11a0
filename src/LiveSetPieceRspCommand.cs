using strange.extensions.command.impl;

/// <summary>
/// Moves were played in the live room (TSDKLiveProcess put them in the room): the board is drawn anew.
/// </summary>
public class LiveSetPieceRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.RefreshBoard);
    }
}
