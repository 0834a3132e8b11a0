/*
 * Builds a T2UMsgHomePageBroadcastListRsp from the broadcast-list reply and dispatches it as
 * MarqueeRspCmd. MarqueeDataManager absorbs the fetched entries and returns the map stored in
 * m_mainLiveDic.
 */
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class MarqueetListRspCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgBroadcastList rsp = (RenviNor.T2UMsgBroadcastList)evt.data;
        T2UMsgHomePageBroadcastListRsp pRsp = new T2UMsgHomePageBroadcastListRsp();
        pRsp.iResultID = rsp.iResultID;
        pRsp.iGameID = rsp.iGameID;
        pRsp.iIsSplitPkg = rsp.iIsSplitPkg;

        MarqueeDataManager marqueeData = SingletonBase<MarqueeDataManager>.instance;
        pRsp.m_mainLiveDic = marqueeData.AddQueryTFetchData(rsp.iShowTypeNum, rsp.astFetchResult);

        dispatcher.Dispatch(HallCommandEvent.MarqueeRspCmd, pRsp);
    }
}
