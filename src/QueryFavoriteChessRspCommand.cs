/*
 * Applies one page of the favourite-games reply to the shared m_FaverateList. It logs the reply
 * fields, decodes the description into a response object, and copies the paging counts before
 * appending records and titles. It then dispatches QueryFavoriteChessRspCmd with the result code,
 * the description and the fetch type.
 */
using strange.extensions.command.impl;
using System.Text;
using RenviNor;
using UnityEngine;

public class QueryFavoriteChessRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgQueryFavoriteChess result = (T2UMsgQueryFavoriteChess)evt.data;

        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iResultID is " + result.iResultID);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess dwFetchType is " + result.dwFetchType);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iTotalNum is " + result.iTotalNum);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iStartIndex is " + result.iStartIndex);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iStepNum is " + result.iStepNum);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iChessInfoNum is " + result.iChessInfoNum);
        Log.Info("QueryFavoriteChessRspCommand::T2UMsgQueryFavoriteChess iChessTitleNum is " + result.iChessTitleNum);

        T2UMsgQueryFavoriteChessRsp msg = new T2UMsgQueryFavoriteChessRsp();
        msg.iResultID = result.iResultID;
        msg.nDescLen = result.nDescLen;
        // Decodes only the bytes present in szDesc. Example: nDescLen 40 with a 32-byte array
        // decodes 32 bytes, while a negative length or a null array gives string.Empty.
        int descLen = result.szDesc == null ? 0 : System.Math.Max(0, System.Math.Min((int)msg.nDescLen, result.szDesc.Length));
        msg.szDesc = descLen > 0 ? Encoding.UTF8.GetString(result.szDesc, 0, descLen) : string.Empty;
        msg.dwFetchType = result.dwFetchType;

        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess nDescLen is " + msg.nDescLen);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess szDesc is " + msg.szDesc);

        ChessBookManage chessBookManage = SingletonBase<ChessBookManage>.instance;
        // The counts must be set before the Add calls below, because they cap how many entries
        // those calls read.
        chessBookManage.GetFaverateList().startidx = result.iStartIndex;
        chessBookManage.GetFaverateList().total = result.iTotalNum;
        chessBookManage.GetFaverateList().stepidx = result.iStepNum;
        chessBookManage.GetFaverateList().iChessInfoNum = result.iChessInfoNum;
        chessBookManage.GetFaverateList().iChessTitleNum = result.iChessTitleNum;

        // Both calls pass false, so each page is appended to the list. The title array becomes
        // Chessbook records, upserted by ID, and the info array becomes chessbookTitle entries.
        chessBookManage.GetFaverateList().AddQueryChessTitle(result.astChessTitle, false);
        chessBookManage.GetFaverateList().AddFavoriteChessbook(result.astChessInfo, false);

        dispatcher.Dispatch(ChessBookListCommandEvent.QueryFavoriteChessRspCmd, msg);

    }
}
