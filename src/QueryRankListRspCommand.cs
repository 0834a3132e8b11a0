using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Keeps the rank page in RankManager, then tells the hall (QueryRankListRspCmd) with the answer.
/// </summary>
public class QueryRankListRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgRelationRank msg = (T2UMsgRelationRank)evt.data;
        Log.Info("QueryRankListRspCommand rankid:" + msg.iM_iRankID + " result:" + msg.nM_shResultID);
        if (msg.nM_shResultID == 0)
        {
            SingletonBase<RankManager>.instance.AddData(msg);
        }
        dispatcher.Dispatch(HallCommandEvent.QueryRankListRspCmd, msg);
    }
}
