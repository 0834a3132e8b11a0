/*
 * Wires the chess book list screen into StrangeIoC. It pairs ChessBookListView with its mediator
 * and maps each request event to the command that handles it. It also binds each TSDKMessageEvnet
 * reply to a response command, so a reply arriving as one of those events runs that command.
 * Request events reach the context dispatcher through the mediator, which re-dispatches what the
 * view raises.
 */
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;

public class ChessBookListContext : MVCSContext { 
	public ChessBookListContext(MonoBehaviour view) : base(view)
    {
	}
	
	/// <summary>
	/// This overload forwards ContextStartupFlags to MVCSContext so the owner can change how the
	/// context starts up. ChessBookListRoot uses the one-argument form.
	/// </summary>
	public ChessBookListContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {
	}
	
	protected override void mapBindings()
    {
		// Each ChessBookListView that registers with this context gets a ChessBookListMeditor
		// created for it and injected with it.
		mediationBinder.Bind<ChessBookListView>().To<ChessBookListMeditor>();

		commandBinder.Bind(ChessBookListCommandEvent.QueryPlayerChessReqCmd).To<QueryPlayerChessReqCommand>();
		commandBinder.Bind(ChessBookListCommandEvent.FetchPlayerChessReqCmd).To<FetchPlayerChessReqCommand>();
		commandBinder.Bind(ChessBookListCommandEvent.QueryFavoriteChessReqCmd).To<QueryFavoriteChessReqCommand>();
		commandBinder.Bind(ChessBookListCommandEvent.AddFavoriteChessReqCmd).To<AddFavoriteChessReqCommand>();
		commandBinder.Bind(ChessBookListCommandEvent.CancelFavoriteChessReqCmd).To<CancelFavoriteChessReqCommand>();
		commandBinder.Bind(ChessBookListCommandEvent.GetChessHeaderUrlReqCmd).To<GetChessHeaderUrlReqCommand>();	
        commandBinder.Bind(ChessBookListCommandEvent.SearchPlayerChessReqCmd).To<SearchPlayerChessBookListCommand>();
        commandBinder.Bind(ChessBookListCommandEvent.DownPlayerChessReqCmd).To<DownPlayerChessBookReqCommand>();	

		// On the response side, TSDK events rather than ChessBookListCommandEvent values start the
		// Rsp commands.
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKQueryPlayerChess).To<QueryPlayerChessRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKFetchPlayerChess).To<FetchPlayerChessRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKQueryFavoriteChess).To<QueryFavoriteChessRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKAddFavoriteChess).To<AddFavoriteChessRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKCancelFavoriteChess).To<CancelFavoriteChessRspCommand>();
		
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIQueryPCChessManual).To<SearchPlayerChessBookListRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIQeruyChessPlayerInfo).To<LiveQeruyChessPlayerInfoRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIGetPCChessHeaderUrl).To<GetPCChessHeaderUrlRspCommand>();
		commandBinder.Bind(TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl).To<GetChessHeaderUrlRspCommand>();
	}
}
