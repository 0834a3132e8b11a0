using strange.extensions.command.impl;

/// <summary>
/// Redraws the room's board from the room data; evt.data, when there is one, is the PutStone that
/// changed it.
/// </summary>
public class RefreshBoardCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.RefreshBoard, evt.data);
    }
}
