/*
 * Turns the native add-favorite reply into a T2UMsgAddFavoriteChessRsp and dispatches it as
 * AddFavoriteChessRspCmd. Only the first nDescLen bytes of szDesc are decoded as UTF-8 text.
 */
using RenviNor;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class AddFavoriteChessRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgAddFavoriteChess rsp = (T2UMsgAddFavoriteChess)evt.data;

        T2UMsgAddFavoriteChessRsp pRsp = new T2UMsgAddFavoriteChessRsp();
        pRsp.iResultID = rsp.iResultID;
        pRsp.nDescLen = rsp.nDescLen;
        pRsp.szDesc = System.Text.Encoding.UTF8.GetString(rsp.szDesc, 0, (int)pRsp.nDescLen);

        dispatcher.Dispatch(ChessBookListCommandEvent.AddFavoriteChessRspCmd, pRsp);
    }
}
