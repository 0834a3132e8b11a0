/// <summary>
/// Asks the web AI to judge the live board in evt.data (JudgeSituation), as the game's command
/// does. The answer comes back as OnTSDKCGIJudgeSituation (LiveJudgeSituationCommandRsp).
/// </summary>
public class LiveJudgeSituationReqCommand : JudgeSituationCommand
{
}
