/*
 * Applies one page of the player-games reply to the shared m_ChessBook list. It clamps and decodes
 * the description, copies the paging counts, appends title entries and records, and then
 * dispatches QueryPlayerChessRspCmd with the result code and description. The clamping writes back
 * into the reply object itself.
 */
using strange.extensions.command.impl;
using System.Text;
using RenviNor;
using UnityEngine;

public class QueryPlayerChessRspCommand: EventCommand
{
    public override void Execute()
    {
        T2UMsgQueryPlayerChess result = (T2UMsgQueryPlayerChess)evt.data;

        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iResultID is " + result.iResultID);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iTotalNum is " + result.iTotalNum);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iStartIndex is " + result.iStartIndex);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iStepNum is " + result.iStepNum);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iChessInfoNum is " + result.iChessInfoNum);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess iChessTitleNum is " + result.iChessTitleNum);

        T2UMsgQueryPlayerChessRsp msg = new T2UMsgQueryPlayerChessRsp();
        msg.iResultID = result.iResultID;

        // Clamps nDescLen into the range 0 to szDesc.Length. Examples: -3 gives 0, 50 with a
        // 20-byte array gives 20, and a null array gives 0.
        if(result.nDescLen <= 0)
            result.nDescLen = 0;

        if (result.szDesc == null)
            result.nDescLen = 0;
        else if (result.nDescLen > result.szDesc.Length)
            result.nDescLen = (short)result.szDesc.Length;

        msg.nDescLen = result.nDescLen;
        msg.szDesc = Encoding.UTF8.GetString(StringHelper.FliterInvalidString(result.szDesc, msg.nDescLen));

        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess nDescLen is " + msg.nDescLen);
        Log.Info("QueryPlayerChessRspCommand::T2UMsgQueryPlayerChess szDesc is " + msg.szDesc);

        ChessBookManage chessBookManage = SingletonBase<ChessBookManage>.instance;
        // The counts are copied before the Add calls because they cap how many entries those calls
        // read.
        chessBookManage.GetChessBook().startidx = result.iStartIndex;
        chessBookManage.GetChessBook().total = result.iTotalNum;
        chessBookManage.GetChessBook().stepidx = result.iStepNum;
        chessBookManage.GetChessBook().iChessInfoNum = result.iChessInfoNum;
        chessBookManage.GetChessBook().iChessTitleNum = result.iChessTitleNum;
        // Both calls append, since false is passed. The info array becomes chessbookTitle entries
        // with IDs and favourite flags, and the title array becomes Chessbook records upserted by
        // ID.
        chessBookManage.GetChessBook().AddChessIDInfo(result.astChessInfo, false);
        chessBookManage.GetChessBook().AddQueryChessTitle(result.astChessTitle, false);

        dispatcher.Dispatch(ChessBookListCommandEvent.QueryPlayerChessRspCmd, msg);
    }
}
