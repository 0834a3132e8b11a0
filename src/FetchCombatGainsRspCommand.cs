/*
 * Handles a relation rank answer: it is merged into RankManager first and then re-dispatched as
 * FetchCombatGainsRsp, so listeners of that event find the rank data already stored.
 */
using UnityEngine;
using strange.extensions.command.impl;
using RenviNor;


public class FetchCombatGainsRspCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgRelationRank _msg = (RenviNor.T2UMsgRelationRank)evt.data;
        Log.Info("FetchCombatGainsRspCommand enter");
        RankManager rankManager = SingletonBase<RankManager>.instance;
        Log.Info("QueryRankListRspCommand::msg.iM_iRankID__________" + _msg.iM_iRankID);
        //更新排行榜数据
        rankManager.AddData(_msg);

        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchCombatGainsRsp, _msg);
    }
}
