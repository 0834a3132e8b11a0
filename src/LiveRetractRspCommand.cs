using strange.extensions.command.impl;

/// <summary>
/// A move of the live game was taken back (UnDoSetPieceResponse; TSDKLiveProcess already took it
/// off the room's board): the live view is told, and the board is drawn anew.
/// </summary>
public class LiveRetractRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.Retract, evt.data);
        dispatcher.Dispatch(LiveCommandEvent.RefreshBoard);
    }
}
