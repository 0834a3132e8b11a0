using strange.extensions.command.impl;

/// <summary>
/// The game's rule (TCMD_NOTIFY_MAKERULE) is set: the room begins the game with it, as for a quick
/// game; the game itself starts on OnTSDKStartGame.
/// </summary>
public class MakeRuleCommand : EventCommand
{
    public override void Execute()
    {
        MakeQuicklyGameCommand.BeginGame((ZalnoMex.TCMD_NOTIFY_MAKERULE)evt.data);
    }
}
