/*
 * StrangeIoC MVCS context for the hall scene. mapBindings runs during context startup and
 * registers three kinds of binding: the model as a single shared instance, the view-to-mediator
 * pairs, and the event-to-command routes. Request commands send messages through TSDKService. The
 * replies arrive as TSDKMessageEvnet events that are bound here to response commands, which then
 * redispatch hall events for the views.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;

using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

public class HallContext : MVCSContext
{
    public HallContext(MonoBehaviour view) : base(view)
    {

    }

    public HallContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {

    }

    /// <summary>
    /// Binds HallModel as a singleton so that every injection of IHallModel inside this context
    /// receives the same object.
    /// </summary>
    protected override void mapBindings()
    {
        //Mediation
        injectionBinder.Bind<IHallModel>().To<HallModel>().ToSingleton();

        // A mediator is created for each view of the bound type when that view registers with the
        // context, and views bound here get the hall's commands.
        mediationBinder.Bind<HallView>().To<HallMediator>();
        // The friend screen (ScenePrefab/FriendScene) uses the hall's commands.
        mediationBinder.Bind<FriendView>().To<FriendMediator>();

        // Once() removes this binding after its first firing, so InitHallCommand runs only at
        // context start.
        commandBinder.Bind(ContextEvent.START).To<InitHallCommand>().Once();

        ///hall
        commandBinder.Bind(HallCommandEvent.LoadSelectionScene).To<LoadSelectionSceneCommand>();
        // QuickEnterGame and PlayGame both run EnterGameCommand.
        commandBinder.Bind(HallCommandEvent.QuickEnterGame).To<EnterGameCommand>();
        commandBinder.Bind(HallCommandEvent.BackToLogin).To<LoadLoginSceneCommand>();
        commandBinder.Bind(HallCommandEvent.AIServerInit).To<AIServerInitCommand>();
        commandBinder.Bind(HallCommandEvent.ReportingData).To<ReportingDataReqCommand>();
        commandBinder.Bind(HallCommandEvent.MailNumReq).To<HallMailNumCmdReq>();
        commandBinder.Bind(HallCommandEvent.UnLockToReLoginMainsvrReqCmd).To<UnLockToReLoginMainsvrReqCommand>();
        commandBinder.Bind(HallCommandEvent.OnlineNumReq).To<GameOnlineNumReqCommand>();
        // SelectDanCommand sends the request, and the reply is bound below to SelectDanRspCommand.
        commandBinder.Bind(HallCommandEvent.SelectDan).To<SelectDanCommand>();
        commandBinder.Bind(HallCommandEvent.FetchLiveChessReqCmd).To<FetchLiveChessReqCommand>();
        commandBinder.Bind(HallCommandEvent.RequireWebServiceCmd).To<CallWebServiceCommand>();
        commandBinder.Bind(HallCommandEvent.MarqueeReq).To<MarqueeReqCommand>();
        commandBinder.Bind(HallCommandEvent.QueryRankListReqCmd).To<QueryRankListReqCommand>();
        commandBinder.Bind(HallCommandEvent.QueryRankGiveDonnerReqCmd).To<QueryRankGiveDonnerReqCommand>();
        commandBinder.Bind(HallCommandEvent.GivenDonnerMakeReqCmd).To<GivenDonnerCGIReqCommand>();
        commandBinder.Bind(HallCommandEvent.OnFetchFriendInviteViewEvent).To<FetchFriendRequestCommand>();
        commandBinder.Bind(HallCommandEvent.PlayGame).To<EnterGameCommand>();
        commandBinder.Bind(HallCommandEvent.RelationRankExtInfoReqCmd).To<RelationRankExtInfoCommand>();
        commandBinder.Bind(HallCommandEvent.QuerySingleMirrorReq).To<QuerySingleMirrorCommand>();

        // Reply events from the TSDK side begin here. For example, OnTSDKPunish shows the ban box
        // and OnTSDKCGISelectedDan forwards the dan-selection result.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKFetchFriendRequest).To<FetchFriendRequestRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMailNum).To<HallMailNumCmdRsp>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKMessageChange).To<HallMailChangeCommandRsp>();
        commandBinder.Bind(TSDKMessageEvnet.GetBeanAndDiamond).To<GetBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBeanAndDiamond).To<HallTSDKBeanAndDiamondCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo).To<PersonInfoRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnExceptionAccount).To<ExceptionAccountCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnGameOnlineNumberRsp).To<GameOnlineNumRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnReqOnlineTotalNumber).To<GameTotalOnlineNumber>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKPunish).To<OnTSDKPunishRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl).To<GetChessHeaderUrlRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGISelectedDan).To<SelectDanRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKHomePageBroadcastList).To<MarqueetListRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRankList).To<QueryRankListRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGiveDonnerPara).To<QueryGivenDonnerRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIGivenDonner).To<GivenDonnerCGIRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRelationRankExtInfo).To<RelationRankExtInfoRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKQuerySingleMirror).To<QuerySingleMirrorRspCommand>();

        // 网络连接
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKConnDisconect).To<HallConnDisconectRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKConnSuccess).To<HallConnSuccessRspCommand>();
    }
}
