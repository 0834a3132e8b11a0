/*
 * Declares the event keys and message shapes of the chess book list: view events raised by the
 * view, command events on the context dispatcher, and a search request and response pair.
 */
using UnityEngine;


/// <summary>
/// The mediator relays every one of these except OnCloseDownLoadBookPageUIEvent.
/// </summary>
public enum ChessBookListViewEvent {
	QueryPlayerChessReqViewEvent,
	FetchPlayerChessReqViewEvent,
	AddFavoriteChessReqViewEvent,
	CancelFavoriteChessReqViewEvent,
	QueryFavoriteChessReqViewEnvet,
	GetChessHeaderUrlReqViewEvent,
	DownPlayerChessReqViewEvent,
	OnCloseDownLoadBookPageUIEvent,
	SearchPlayerChessReqViewEvent,

}

/// <summary>
/// Every Req value is bound to a command in ChessBookListContext, while several Rsp values are only
/// listened to by the mediator.
/// </summary>
public enum ChessBookListCommandEvent {
	QueryPlayerChessReqCmd,
	FetchPlayerChessReqCmd,
	QueryFavoriteChessReqCmd,
	AddFavoriteChessReqCmd,
	CancelFavoriteChessReqCmd,
	QueryPlayerChessRspCmd,
	FetchPlayerChessRspCmd,
	QueryFavoriteChessRspCmd,
	AddFavoriteChessRspCmd,
	CancelFavoriteChessRspCmd,

	GetChessHeaderUrlReqCmd,
	GetChessHeaderUrlRspCmd,
	DownPlayerChessReqCmd,

	SearchPlayerChessReqCmd,
	SearchPlayerChessRspCmd,
	SearchPCPlayerInfo,

	GetPCChessHeaderUrlRspCmd,
}

/// <summary>
/// The constructor copies its three arguments into the fields unchanged.
/// </summary>
public class SearchPlayerChessReq {
    public int type;
    public long lastCode;
    public string userName;
    public SearchPlayerChessReq(int nType, long nlastCode, string nUserName) {
        type = nType;
        lastCode = nlastCode;
        userName = nUserName;
    }
}

public class SearchPlayerChessRsp {
    public int result;
    public string data;
    public SearchPlayerChessRsp() {

    }
}
