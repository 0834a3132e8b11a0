using strange.extensions.command.impl;

/// <summary>
/// A chess player's information (RenviNor.MsgCGIChessPlayerInfo) goes to the view that asked for
/// it (the live view's player card).
/// </summary>
public class LiveQeruyChessPlayerInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.QeruyPCChessPlayerInfoRspCmd, evt.data);
    }
}
