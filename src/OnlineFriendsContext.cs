/*
 * Configures the online-friends module for StrangeIoC: OnlineFriendsView gets OnlineFriendsMeditor
 * as its mediator, request events start commands that send TSDK requests, and TSDK message events
 * start commands that relay the replies.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.context.api;

public class OnlineFriendsContext : MVCSContext {
	public OnlineFriendsContext(MonoBehaviour view) : base(view) {

	}
	public OnlineFriendsContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags) {

	}
	protected override void mapBindings() {

		mediationBinder.Bind<OnlineFriendsView>().To<OnlineFriendsMeditor>();

		// Outgoing requests raised by the online-friends view.
		commandBinder.Bind(OnlineFriendsCommandEvent.InviteFriendReq).To<InviteFriendplayRequestCommand>();
		commandBinder.Bind(OnlineFriendsCommandEvent.QuerySingleMirrorReq).To<QuerySingleMirrorCommand>();
		commandBinder.Bind(OnlineFriendsCommandEvent.RelationRankExtInfoReqCmd).To<RelationRankExtInfoCommand>();
		// Incoming TSDK messages, each mapped to the command that handles that reply.
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKTransToclientMsg).To<InviteFriendplayRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKOnlineListExt).To<OnlineListExtRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKQuerySingleMirror).To<QuerySingleMirrorRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKRelationRankExtInfo).To<RelationRankExtInfoRspCommand>();
	}
}
