/*
 * Handles a broadcast-list reply. It copies the header fields into a T2UMsgBroadcastListRsp,
 * merges the fetch results into GameTelecastManager's cache, and then dispatches
 * QueryBroadcastListRspCmd so the mediator can refresh the view.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class QueryBroadcastListRspCommand : EventCommand
{
    public QueryBroadcastListRspCommand()
    {
    }
    
    public override void Execute()
    {
        Log.Info("Broadcast QueryBroadcastListRspCommand");
        RenviNor.T2UMsgBroadcastList msg = (RenviNor.T2UMsgBroadcastList)this.evt.data;
        T2UMsgBroadcastListRsp rsp = new T2UMsgBroadcastListRsp();
        rsp.iResultID = msg.iResultID;
        rsp.iGameID = msg.iGameID;
        rsp.iShowTypeNum = msg.iShowTypeNum;
        rsp.iIsSplitPkg = msg.iIsSplitPkg;

        // A nonzero result ID stops here: the cache is untouched and nothing is dispatched.
        if (rsp.iResultID != 0)
        {
            return;
        }

        // 下拉刷新时处理

        GameTelecastManager manager = GameTelecastManager.instance;
        if (BroadcastView.Instance.isManual)
        {
            BroadcastView.Instance.isManual = false;
        }

        // msg.iShowTypeNum == 1
        if(msg.iShowTypeNum == 1)
        {
            // With one show type, only astFetchResult[0] is merged.
            for (int i = 0; i < msg.iShowTypeNum; i++)
            {
                manager.GetTFetchResultData().AddQueryTFetchData(i, msg.astFetchResult);
            }
        }

        // msg.iShowTypeNum = 2
        else if(msg.iShowTypeNum == 2)
        {
            // With two show types, the loop runs once with i = 1. Only entry 1 is merged, which is
            // the slot QueryBroadcastListReqCommand fills for BWType 2. Other counts merge nothing
            // but still dispatch.
            for (int i = 1; i < msg.iShowTypeNum; i++)
            {
                manager.GetTFetchResultData().AddQueryTFetchData(i, msg.astFetchResult);
            }
        }

        dispatcher.Dispatch(BroadCommandEvent.QueryBroadcastListRspCmd, rsp);
    }
}
