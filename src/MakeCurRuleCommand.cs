using strange.extensions.command.impl;

/// <summary>
/// The rule on offer in a friend room (TCMD_NOTIFY_MAKECURRULE) goes to the room view.
/// </summary>
public class MakeCurRuleCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.MakeRuleRsp, evt.data);
    }
}
