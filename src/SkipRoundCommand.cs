/*
 * Passes the local player's turn on the main board. RoomManage.SkipRound applies the skip locally
 * and returns a SetPutType. In non-AI games a successful skip refreshes the board and sends a
 * TCMD_REQUEST_SKIPONEROUND with the room's check-sync value. Against the AI, if the last piece is
 * the local player's colour, a Count event with (1,1) is dispatched instead. Otherwise a
 * successful skip is fed back as a local notify, and the AI is then told to move white.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using sellalia;

public class SkipRoundCommand : EventCommand
{
    public override void Execute()
    {
        Log.Info("SkipRoundCommand start");
        StoneColor color = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        // SkipRound runs before the game-type check, so the local skip is applied in both the
        // online and the AI branch.
        SetPutType errcode = RoomManage.getRoomInstance().SkipRound(PlayerDataMgr.GetInstance().GetSelfPlayerUin(), ChessboardType.CT_MAIN);
        Log.Info("SkipRoundCommand GameType: " + RoomManage.getRoomInstance().gameInfo().rule().gameType());
        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
        {
            
            Log.Info("SkipRoundCommand isErrorSetPutType: " +RoomManage.getRoomInstance().isErrorSetPutType(errcode));
            if (!RoomManage.getRoomInstance().isErrorSetPutType(errcode))
            {
                // The board refresh is dispatched before the request is sent, so the view updates
                // without waiting for the server.
                dispatcher.Dispatch(GameCommandEvent.RefreshBoard);
                Log.Info("SkipRoundCommand dispatch refreshBoard ");
                ReqMsgTV msg = new ReqMsgTV();
                msg.iType = (int)ProtocolDefine.TCMD_REQUEST_SKIPONEROUND;
                TCMD_REQUEST_SKIPONEROUND req = (TCMD_REQUEST_SKIPONEROUND)msg.stValue.select(msg.iType);
                TSDKSend.SendGameMessage(msg, RoomManage.getRoomInstance().GetCheckSyn());
            }
        }else
        {
            SetPiece setPiece = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).GetPieceData().GetLastPiece();
            // A null last piece, as on an empty board, skips the count and goes on to the local
            // skip handling.
            if (setPiece != null && setPiece.side == RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()))
            {
                dispatcher.Dispatch(GameCommandEvent.Count,new CountParam(1,1));
            }
            else
            {
                if (!RoomManage.getRoomInstance().isErrorSetPutType(errcode))
                {
                    TCMD_NOTIFY_SKIPONEROUND notifyMsg = (TCMD_NOTIFY_SKIPONEROUND)evt.data;

                    SoNotifyMsgTV skipMsg = new SoNotifyMsgTV();
                    skipMsg.iType = (int)NotifyProtocolDefine.TCMD_NOTIFY_SKIPONEROUND;
                    TCMD_NOTIFY_SKIPONEROUND notify = (TCMD_NOTIFY_SKIPONEROUND)skipMsg.stValue.select(skipMsg.iType);
                    // Result 0 with seat 0 forms a success notify handled locally by
                    // TSDKGameProcess, which stands in for a server reply in AI games.
                    notify.iResultID = 0;
                    notify.iSeatID = 0;
                    TSDKGameProcess.Process(skipMsg);

                    AIPlayerMoveData data = new AIPlayerMoveData();
                    // The AI's move request names white with chFlag set to 1.
                    data.chColor = (byte)StoneColor.SC_WHITE;
                    data.chFlag = 1;
                    dispatcher.Dispatch(GameCommandEvent.AIPlayerMove, data);
                }
            }
        }
        Log.Info("SkipRoundCommand end");
    }
}
