/*
 * Wires the broadcast screen. BroadcastView is bound to BroadcastMediator. View request events are
 * bound to commands that send SDK messages. Incoming TSDK events are bound to response commands,
 * which re-dispatch BroadCommandEvent events for the mediator.
 */
using strange.extensions.context.impl;
using strange.extensions.context.api;
using UnityEngine;

public class BroadcastContext : MVCSContext
{
    public BroadcastContext(MonoBehaviour view) : base(view)
    {
    }

    public BroadcastContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {
    }

    protected override void mapBindings()
    {
        // Each BroadcastView gets a BroadcastMediator, which relays between the view's own
        // dispatcher and the context dispatcher.
        mediationBinder.Bind<BroadcastView>().To<BroadcastMediator>();
        commandBinder.Bind(BroadCommandEvent.QueryBroadcastListReqCmd).To<QueryBroadcastListReqCommand>();
        commandBinder.Bind(BroadCommandEvent.SeachWatchChessReqCmd).To<QuerySeachBroadcastCommand>();
        // The TSDK reply events are handled by commands that update the caches and then dispatch a
        // BroadCommandEvent, which the mediator passes to the view.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKBroadcastList).To<QueryBroadcastListRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKWatchChessSearchData).To<QuerySeachBroadcastRspCommand>();
        commandBinder.Bind(BroadCommandEvent.FetchLiveChessReqCmd).To<FetchLiveChessReqCommand>();
        // Connection state from the SDK is mapped to commands that only re-dispatch ConnDisconect
        // or ConnSuccess.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKConnDisconect).To<LiveListConnDisconectRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKConnSuccess).To<LiveListConnSuccessRspCommand>();
    }
}
