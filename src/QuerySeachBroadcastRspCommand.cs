/*
 * Wraps a search reply into T2UMsgSearchBroadcastRsp and converts its show records through
 * SeachDataManager.AddSearchData. It then dispatches SeachBroadcastRspCmd, which BroadcastMediator
 * hands to the view's TelecastSeachMatchingEnd.
 */
using UnityEngine;

using strange.extensions.command.impl;
public class QuerySeachBroadcastRspCommand : EventCommand
{
    public QuerySeachBroadcastRspCommand()
    {
    }

    public override void Execute()
    {
        RenviNor.T2UMsgSearchBroadcast msg = (RenviNor.T2UMsgSearchBroadcast)this.evt.data;

        T2UMsgSearchBroadcastRsp rsp = new T2UMsgSearchBroadcastRsp();
        rsp.iResultID = msg.iResultID;
        rsp.iGameID = msg.iGameID;
        rsp.iShowType = msg.iShowType;
        rsp.iSearchType = msg.iSearchType;
        rsp.iKeyNum = msg.iKeyNum;
        rsp.Key = msg.Key;
        rsp.iIsSplitPkg = msg.iIsSplitPkg;

        rsp.m_showInfoList = SingletonBase<SeachDataManager>.instance.AddSearchData(msg.iShowInfoNum, msg.astShowInfo);
        dispatcher.Dispatch(BroadCommandEvent.SeachBroadcastRspCmd, rsp);
    }
}
