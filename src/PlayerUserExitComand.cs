using strange.extensions.command.impl;

/// <summary>
/// The opponent left the game (T2UMsgUserExit): the room view shows it. The whole event is
/// forwarded.
/// </summary>
public class PlayerUserExitComand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.UserExit, evt);
    }
}
