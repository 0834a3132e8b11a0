/*
 * Relays traffic between ChessBookListView and the rest of the application. View events raised on
 * the view's own dispatcher are re-dispatched on the context dispatcher as
 * ChessBookListCommandEvent requests, where the context runs the bound command. Response events on
 * the context dispatcher are handed to methods on the view. One routine, UpdateListeners, adds
 * every subscription on registration and removes the same set on removal, so the add and remove
 * lists cannot drift apart. The view is injected before OnRegister runs, and the listener setup
 * depends on that.
 */
using UnityEngine;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;


public class ChessBookListMeditor : EventMediator {
    /// <summary>
    /// Injected by the mediation binder from the ChessBookListView this mediator was created for.
    /// </summary>
    [Inject] public ChessBookListView view {
        get;
        set;
    }

    public override void OnRegister()
    {
		UpdateListeners(true);
	}
	
	public override void OnRemove()
    {
		UpdateListeners(false);
	}

	/// <summary>
	/// True adds and false removes every listener below, so a handler added here but left out of
	/// removal could still be called after the view is gone.
	/// </summary>
	private void UpdateListeners(bool value)
    {
		view.dispatcher.UpdateListener(value, ChessBookListViewEvent.QueryPlayerChessReqViewEvent, OnQueryPlayerChessReqViewEvent);
        view.dispatcher.UpdateListener(value, ChessBookListViewEvent.FetchPlayerChessReqViewEvent, OnFetchPlayerChessReqViewEvent);
        view.dispatcher.UpdateListener(value, ChessBookListViewEvent.AddFavoriteChessReqViewEvent, OnAddFavoriteChessReqViewEvent);
		view.dispatcher.UpdateListener(value, ChessBookListViewEvent.CancelFavoriteChessReqViewEvent, OnCancelFavoriteChessReqViewEvent);
		view.dispatcher.UpdateListener(value, ChessBookListViewEvent.QueryFavoriteChessReqViewEnvet, OnQueryFavoriteChessReqCmd);
        view.dispatcher.UpdateListener(value, ChessBookListViewEvent.GetChessHeaderUrlReqViewEvent, OnGetChessHeaderUrlReqViewEvent);

		view.dispatcher.UpdateListener(value, ChessBookListViewEvent.SearchPlayerChessReqViewEvent, OnSearchPlayerChessReqViewEvent);
		view.dispatcher.UpdateListener(value, ChessBookListViewEvent.DownPlayerChessReqViewEvent, OnDownPlayerChessReqViewEvent);
        
		// Responses arrive on the context-wide dispatcher, so the listeners include
		// HallCommandEvent and RecordCommandEvent keys as well as this screen's own.
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.QueryPlayerChessRspCmd, OnQueryPlayerChessRspCmd);
		dispatcher.UpdateListener(value, HallCommandEvent.FetchPlayerChessRspCmd, OnFetchPlayerChessRspCmd);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.QueryFavoriteChessRspCmd, OnQueryFavoriteChessRspCmd);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.AddFavoriteChessRspCmd, OnAddFavoriteChessRspCmd);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.CancelFavoriteChessRspCmd, OnCancelFavoriteChessRspCmd);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.SearchPlayerChessRspCmd, OnSearchPlayerChessRspCmd);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.SearchPCPlayerInfo, OnSearchPCPlayerInfo);
		dispatcher.UpdateListener(value, ChessBookListCommandEvent.GetPCChessHeaderUrlRspCmd, OnGetPCChessHeaderUrlRspCmd);

		dispatcher.UpdateListener(value, RecordCommandEvent.GetChessHeaderUrlRspCmd, OnGetChessHeaderUrlRspCmd);
        dispatcher.UpdateListener(value, RecordCommandEvent.OnLoadRecordScene, OnLoadRecordScene);

	}

	private void OnQueryPlayerChessReqViewEvent(IEvent evt)
    {
        // Forwards only the payload, evt.data, so the command receives what the view attached
        // rather than the event wrapper.
        dispatcher.Dispatch(ChessBookListCommandEvent.QueryPlayerChessReqCmd, evt.data);
    }

	private void OnQueryFavoriteChessReqCmd(IEvent evt)
    {
		dispatcher.Dispatch(ChessBookListCommandEvent.QueryFavoriteChessReqCmd, evt.data);
	}
	private void OnFetchPlayerChessReqViewEvent(IEvent evt)
    {
       dispatcher.Dispatch(ChessBookListCommandEvent.FetchPlayerChessReqCmd, evt.data);
   }
	private void OnAddFavoriteChessReqViewEvent(IEvent evt)
    {
		dispatcher.Dispatch(ChessBookListCommandEvent.AddFavoriteChessReqCmd, evt.data);
	}
	private void OnCancelFavoriteChessReqViewEvent(IEvent evt)
    {
		dispatcher.Dispatch(ChessBookListCommandEvent.CancelFavoriteChessReqCmd, evt.data);
	}
	private void OnGetChessHeaderUrlReqViewEvent(IEvent evt)
    {
		dispatcher.Dispatch(ChessBookListCommandEvent.GetChessHeaderUrlReqCmd, evt.data);
	}
    private void OnSearchPlayerChessReqViewEvent(IEvent evt)
    {
        // Unlike the request handlers above, this one and OnDownPlayerChessReqViewEvent pass the
        // whole IEvent, so the command's payload is the view's event object, not its data.
        dispatcher.Dispatch(ChessBookListCommandEvent.SearchPlayerChessReqCmd, evt);
    }

	private void OnDownPlayerChessReqViewEvent(IEvent evt)
    {
        dispatcher.Dispatch(ChessBookListCommandEvent.DownPlayerChessReqCmd, evt);
    }

	private void OnQueryPlayerChessRspCmd(IEvent evt)
    {
		// Response handlers hand the whole IEvent to the view.
		view.OnQueryPlayerChessRspCmd(evt);
	}
	private void OnFetchPlayerChessRspCmd(IEvent evt)
    {
		
	}
	private void OnQueryFavoriteChessRspCmd(IEvent evt)
    {
		view.OnQueryFavoriteChessRspCmd(evt);
	}
	private void OnAddFavoriteChessRspCmd(IEvent evt)
    {
		view.OnAddFavoriteChessRspCmd(evt);
	}
	private void OnCancelFavoriteChessRspCmd(IEvent evt)
    {
		view.OnCancelFavoriteChessRspCmd(evt);

	}
    private void OnSearchPlayerChessRspCmd(IEvent evt)
    {
        view.SearchChessBookRsp(evt);
    }

	private void OnSearchPCPlayerInfo(IEvent evt)
    {
		view.ShowPCPersonInfo(evt);
	}

	private void OnGetPCChessHeaderUrlRspCmd(IEvent evt)
    {
        view.OnGetPCChessHeaderUrl(evt);
	}
    

	private void OnGetChessHeaderUrlRspCmd(IEvent evt)
    {
		view.OnOnGetChessHeaderUrlEvent(evt);
	}
    /// <summary>
    /// The event payload is ignored because the view method takes no arguments.
    /// </summary>
    private void OnLoadRecordScene(IEvent evt)
    {
        view.OnLoadRecordScene();
    }
}
