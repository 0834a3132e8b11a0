/*
 * Handles a player-chess query reply. A nonzero result id ends it at once. Otherwise it copies the
 * first chess title and its players into a Chessbook, and stores that record and related values on
 * the AppData singleton and the static Record_GameView.chessID. It then requests the complete
 * record plus moves for the first chess-info id. The fetch request is marshaled and passed to
 * TSDKService.OnTSDKMessage.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using TSDKSDK;
using RenviNor;
using System.Runtime.InteropServices;
using System.Text;
using ZalnoMex;
using sellalia;

public class FuPanGetCurChessRspCommand : EventCommand
{

	public FuPanGetCurChessRspCommand()
		: base()
	{
	}

    public override void Execute()
    {
        T2UMsgQueryPlayerChess rspQueryPlayerChess = (T2UMsgQueryPlayerChess)evt.data;
        Log.Info("FuPanGetCurChessRspCommand iResultID is " + rspQueryPlayerChess.iResultID);
        // Any nonzero result skips the whole routine, so AppData keeps its earlier chessbook and
        // IsFupan value.
        if(rspQueryPlayerChess.iResultID !=0)
        {
            return;
        }
        Chessbook chessbook = new Chessbook();
        // Only title index 0 is read from astChessTitle.
        chessbook.ullChessID = rspQueryPlayerChess.astChessTitle[0].ullChessID;
        chessbook.iChessType = rspQueryPlayerChess.astChessTitle[0].iChessType;
        chessbook.iChessTime = rspQueryPlayerChess.astChessTitle[0].iChessTime;
        chessbook.iChessRule = rspQueryPlayerChess.astChessTitle[0].iChessRule;
        chessbook.iChessLine = rspQueryPlayerChess.astChessTitle[0].iChessLine;
        chessbook.iPlayTotalTime = rspQueryPlayerChess.astChessTitle[0].iPlayTotalTime;
        chessbook.iMathID = rspQueryPlayerChess.astChessTitle[0].iMathID;
        chessbook.iPlayerNum = rspQueryPlayerChess.astChessTitle[0].iPlayerNum;
        chessbook.iPlayResult = rspQueryPlayerChess.astChessTitle[0].iPlayResult;
        chessbook.iGameType = rspQueryPlayerChess.astChessTitle[0].iGameType;
        chessbook.iChessDescLen = rspQueryPlayerChess.astChessTitle[0].iChessDescLen;

        // iPlayerNum bounds the loop, so it must not exceed the length of astPlayer or indexing
        // throws.
        for (int i = 0; i < chessbook.iPlayerNum; ++i)
        {
            chessboolPlayerInfo chess = new chessboolPlayerInfo();
            chess.dwUin = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].dwUin;
            chess.iAccount = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].iAccount;
            chess.iDan = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].iDan;
            chess.iCountry = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].iCountry;
            chess.iNickLen = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].iNickLen;
            chess.szNick = System.Text.Encoding.UTF8.GetString(rspQueryPlayerChess.astChessTitle[0].astPlayer[i].szNick);
            chess.iPlayerColor = rspQueryPlayerChess.astChessTitle[0].astPlayer[i].iPlayerColor;
            chessbook.m_chessboolPlayerInfo.Add(chess);
        }
        SingletonBase<AppData>.instance.SetChessGameType(chessbook.iChessType);
        Record_GameView.chessID = chessbook.ullChessID;
        SingletonBase<AppData>.instance.SetChessbookInfo(chessbook);
        SingletonBase<AppData>.instance.Chess_Recoder_Result = chessbook.iGameType;
        // IsFupan is set before the fetch request is sent, so it is already true while that
        // request is outstanding.
        SingletonBase<AppData>.instance.IsFupan = true;
        //complete Msg
        U2TMsgFetchPlayerChess req_fetchplayerchess = new U2TMsgFetchPlayerChess();
        req_fetchplayerchess.cmdId = (int)TSDK_U_S_H_CMDID.TSDK_CMD_MAJANG_FETCH_PLAYER_CHESS;
        // dwFetchType is a bit mask: the complete flag is ORed with the move flag so one request
        // carries both.
        req_fetchplayerchess.dwFetchType = (uint)RenviNor.E_CHESS_FETCH_OPT_TYPE.E_CHESS_FETCH_OPT_COMPLETE;
        req_fetchplayerchess.dwFetchType |= (uint)RenviNor.E_CHESS_FETCH_OPT_TYPE_NEW.E_CHESS_FETCH_OPT_MOVE;
        req_fetchplayerchess.iChessIDNum = 1;

        // The id is taken from astChessInfo[0], not from the title copied above.
        ulong chessIds = rspQueryPlayerChess.astChessInfo[0].ullChessID;
        Log.Info("FuPanGetCurChessRspCommand id" + chessIds);
        // ChessID gets 100 slots and only slot 0 is filled below.
        req_fetchplayerchess.ChessID = new ulong[100];
        ulong[] tmid_arry = new ulong[] { chessIds };
        // BlockCopy counts bytes: sizeof(long) × 1 = 8 bytes, which copies the single id into
        // ChessID[0].
        Buffer.BlockCopy(tmid_arry, 0, req_fetchplayerchess.ChessID, 0, sizeof(long) * tmid_arry.Length);

        int structSize = Marshal.SizeOf(req_fetchplayerchess);
        IntPtr pStruct = Marshal.AllocHGlobal(structSize);
        Marshal.StructureToPtr(req_fetchplayerchess, pStruct, false);
        int result = TSDKSDK.TSDKService.OnTSDKMessage(structSize, pStruct);
        Marshal.FreeHGlobal(pStruct);
    }
}
