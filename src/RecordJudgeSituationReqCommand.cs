/// <summary>
/// Sends the record scene's situation judgement request (a JudgeSituation from Record_GameView)
/// as the game's command does; the answer comes back as OnTSDKCGIJudgeSituation.
/// </summary>
public class RecordJudgeSituationReqCommand : JudgeSituationCommand
{
}
