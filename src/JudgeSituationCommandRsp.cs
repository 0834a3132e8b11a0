using strange.extensions.command.impl;
using sellalia;
using ZalnoMex;

/// <summary>
/// The web AI's judgement (CGIJudgeSituation) goes to the room view. In an AI game the count's
/// judgement (type "2") is also the counting result, fed back as a local counting notify 2/1 with
/// the komi on white's side, and the agreed result's judgement (type "3") ends the game by points.
/// </summary>
public class JudgeSituationCommandRsp : EventCommand
{
    public override void Execute()
    {
        CGIJudgeSituation data = (CGIJudgeSituation)evt.data;
        if (data.strType == "3")
        {
            StoneColor winner = data.iWinner == 2 ? StoneColor.SC_WHITE : StoneColor.SC_BLACK;
            dispatcher.Dispatch(GameCommandEvent.AIGameResult, new GameResult(0, (int)winner, 0, data.iWinnerPoint, 1, 0, null));
            return;
        }
        if (data.strType == "2")
        {
            SoNotifyMsgTV soNotify = new SoNotifyMsgTV();
            soNotify.iType = 10;
            TCMD_NOTIFY_COUNTING notifyCounting = (TCMD_NOTIFY_COUNTING)soNotify.stValue.select(soNotify.iType);
            notifyCounting.nMsgType = 2;
            notifyCounting.nMsgSubType = 1;
            notifyCounting.fBlackPoints = data.fBlackPoints;
            notifyCounting.fWhitePoints = data.fWhitePoints + data.fKomi;
            notifyCounting.fKomi = data.fKomi;
            notifyCounting.nBlackCaptureNum = (short)data.iBlackCapture;
            notifyCounting.nWhiteCaptureNum = (short)data.iWhiteCapture;
            TSDKGameProcess.Process(soNotify);
        }
        dispatcher.Dispatch(GameCommandEvent.JudgeSituationRsp, evt.data);
    }
}
