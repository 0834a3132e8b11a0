using strange.extensions.command.impl;

/// <summary>
/// The web AI's judgement (CGIJudgeSituation) goes to the room view.
/// </summary>
public class JudgeSituationCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.JudgeSituationRsp, evt.data);
    }
}
