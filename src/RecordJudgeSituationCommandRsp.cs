using strange.extensions.command.impl;

/// <summary>
/// Hands the situation judgement answer (CGIJudgeSituation) to the record view's mediator.
/// </summary>
public class RecordJudgeSituationCommandRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(RecordCommandEvent.JudgeSituationRsp, evt.data);
    }
}
