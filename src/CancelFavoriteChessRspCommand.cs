/*
 * Converts the native cancel-favorite reply into a T2UMsgCancelFavoriteChessRsp and dispatches it
 * as CancelFavoriteChessRspCmd.
 */
using RenviNor;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class CancelFavoriteChessRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgCancelFavoriteChess rsp = (T2UMsgCancelFavoriteChess)evt.data;

        T2UMsgCancelFavoriteChessRsp pRsp = new T2UMsgCancelFavoriteChessRsp();
        pRsp.iResultID = rsp.iResultID;
        pRsp.nDescLen = rsp.nDescLen;
        // GetString throws if nDescLen is larger than the szDesc buffer.
        pRsp.szDesc = System.Text.Encoding.UTF8.GetString(rsp.szDesc, 0, (int)pRsp.nDescLen);

        dispatcher.Dispatch(ChessBookListCommandEvent.CancelFavoriteChessRspCmd, pRsp);
    }
}
