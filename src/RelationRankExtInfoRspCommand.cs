using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Puts the extra rank information (T2UMsgRelationRankExtInfo) on the entries of the rank list
/// shown now, then tells the hall to redraw it.
/// </summary>
public class RelationRankExtInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgRelationRankExtInfo msg = (T2UMsgRelationRankExtInfo)evt.data;
        RankList list = SingletonBase<RankManager>.instance.GetListByType(SingletonBase<AppData>.instance.GetRankType());
        if (msg.nResultID == 0 && list != null)
        {
            list.AddRelationRankExtInfo(msg);
        }
        dispatcher.Dispatch(HallCommandEvent.RelationRankExtInfoRspCmd, msg);
    }
}
