using strange.extensions.command.impl;
using ZalnoMex;
using sellalia;

/// <summary>
/// Sends the friend room's rule (MakeRule from FriendGameReadyView): type 1 proposes it, 2 accepts
/// and 3 refuses the rule on offer. The answer comes back as OnTSDKGameMakecurlRule.
/// </summary>
public class MakeCurRuleReqCommand : EventCommand
{
    public override void Execute()
    {
        MakeRule rule = (MakeRule)evt.data;
        ReqMsgTV reqMsg = new ReqMsgTV();
        reqMsg.iType = 1;
        TCMD_REQUEST_MAKECURRULE Value = (TCMD_REQUEST_MAKECURRULE)reqMsg.stValue.select(reqMsg.iType);
        Value.nMsgType = rule.msgType;
        Value.iBlackSeatID = rule.BlackSeatid;
        Value.stRule.fKomi = rule.Komi;
        Value.stRule.nBasicSecond = rule.BasicSecond;
        Value.stRule.nByoyomiSecond = rule.ByoyomiSecone;
        Value.stRule.nHandicapNum = rule.HandicapNum;
        Value.stRule.nAllowOverTimes = rule.AllowOverTimes;
        Value.stRule.nBoardSize = rule.BoardSize;
        TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());
    }
}
