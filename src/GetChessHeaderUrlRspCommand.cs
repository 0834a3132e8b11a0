using strange.extensions.command.impl;

/// <summary>
/// Passes the head pictures (MsgCGIGetChessHeaderUrl) to the record views as
/// GetChessHeaderUrlRspCmd.
/// </summary>
public class GetChessHeaderUrlRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(RecordCommandEvent.GetChessHeaderUrlRspCmd, evt.data);
    }
}
