/*
 * Binds the record scene's view to its mediator and maps record request events and SDK response
 * events to their commands.
 */
using UnityEngine;

using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;

public class Record_context : MVCSContext
{
    public Record_context(MonoBehaviour view) : base(view)
    {

    }

    public Record_context(MonoBehaviour view, ContextStartupFlags flags)
        : base(view, flags)
    {

    }

    /// <summary>
    /// Commands bound to RecordCommandEvent values run when Record_Meditor dispatches those events;
    /// commands bound to TSDKMessageEvnet values run on those SDK events. Each Record_GameView in
    /// this context gets a Record_Meditor attached.
    /// </summary>
    protected override void mapBindings()
    {
        mediationBinder.Bind<Record_GameView>().To<Record_Meditor>();
        commandBinder.Bind(RecordCommandEvent.JudgeSituation).To<RecordJudgeSituationReqCommand>();
        commandBinder.Bind(RecordCommandEvent.SNSShareCmd).To<SNSShareCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIJudgeSituation).To<RecordJudgeSituationCommandRsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl).To<GetChessHeaderUrlRspCommand>(); //获取头像
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIQeruyChessPlayerInfo).To<FetchPCPlayerInfoRspCommand>(); //获取电脑玩家信息
    }
}
