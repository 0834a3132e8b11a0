using strange.extensions.command.impl;

/// <summary>
/// The web AI's judgement (CGIJudgeSituation) goes to the live view's trend panel.
/// </summary>
public class LiveJudgeSituationCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.JudgeSituationRsp, evt.data);
    }
}
