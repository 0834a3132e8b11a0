using strange.extensions.command.impl;

/// <summary>
/// The live room swapped black and white: the live view shows the players anew.
/// </summary>
public class LiveExChangeBlackWhiteRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.LiveExChangePlayersCmd);
    }
}
