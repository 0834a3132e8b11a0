/// <summary>
/// The record fetched for the replay right after a game (FuPanGetCurChessRspCommand's fetch) is
/// answered like any fetched record: the same T2UMsgFetchPlayerChess, written and opened in
/// RecordScene by FetchPlayerChessRspCommand.
/// </summary>
public class OnFuPanDownloadCurChessRspCommand : FetchPlayerChessRspCommand
{
}
