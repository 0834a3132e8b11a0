/*
 * Turns a settlement notification into a GameResult. It copies winning color and reason, and takes
 * an admin-judge value from TLV entries of type 10. It marks the reconnect state as settlement and
 * copies each player's rating, money and rank data. It then derives index and winner relative to
 * the self uin, records the result on the room and dispatches GameResult. In AI games it also
 * marshals a leave-game request with outcome, reason, rank and capture counts to
 * TSDKService.OnTSDKMessage.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using UnityEngine;
using ZalnoMex;
using sellalia;

public class GameResultRespCommand : EventCommand
{

    public GameResultRespCommand()
        : base()
    {
    }


    public override void Execute()
    {
        Log.Info("GameResultRespCommand::GameResultRespCommand  GamerResult");
        TCMD_NOTIFY_SETTLEMENT settlement = (TCMD_NOTIFY_SETTLEMENT)evt.data;
        GameResult result;

        result = default(GameResult);
        Log.Info(" GameResultRespCommand color: " + settlement.nWinColor + " settlement.nWinReason: " + settlement.nWinReason + " settlement.nTLVNum: " + settlement.nTLVNum);
        result.color = settlement.nWinColor;
        result.reason = settlement.nWinReason;
        result.adminJudge = 0;
        // nTLVNum bounds the scan. If several type-10 entries exist the last one wins, and with
        // none adminJudge stays 0.
        for (short j = 0; j < settlement.nTLVNum; j++)
        {
            if (settlement.astTLVInfo[j].nType == 10)
            {
                Log.Info("settlement.astTLVInfo[j].nType == 10 iadminJudge: " + settlement.astTLVInfo[j].stValue.iAdminJudge);
                result.adminJudge = settlement.astTLVInfo[j].stValue.iAdminJudge;
            }
        }
        Log.Info("GameResultRespCommand::GameResultRespCommand result.color: " + result.color);
        Log.Info("GameResultRespCommand::GameResultRespCommand result.reason: " + result.reason);
        Log.Info("GameResultRespCommand::GameResultRespCommand result.adminJudge: " + result.adminJudge);

        SingletonBase<AppData>.instance.SetReconnectState(ReconnectState.RS_SETTLEMENT); //有可能结算动作会导致断网 保证在包有效区时才保存前包状态
        // Exactly two entries are created, so the loop below works only while astPlayerData holds
        // at most two players.
        result.playerWinLoseData = new playerWinLoseData[2] { new playerWinLoseData(), new playerWinLoseData() };
        for (int i = 0; i < settlement.astPlayerData.Length; ++i)
        {
            result.playerWinLoseData[i].iDeltaQiLi = settlement.astPlayerData[i].iDeltaQiLi;
            result.playerWinLoseData[i].iCurQiLi = settlement.astPlayerData[i].iCurQiLi;
            result.playerWinLoseData[i].llCurMoney = settlement.astPlayerData[i].llCurMoney;
            result.playerWinLoseData[i].llDeltaMoney = settlement.astPlayerData[i].llDeltaMoney;
            result.playerWinLoseData[i].nCurDan = settlement.astPlayerData[i].nCurDan;
            result.playerWinLoseData[i].nDeltaDan = settlement.astPlayerData[i].nDeltaDan;
        }
        // If the winning seat's uin is the self uin, index is that seat; otherwise it is the other
        // of seats 0 and 1. Example: winner seat 1 held by the opponent gives index 0. In a
        // two-seat game index therefore lands on the self player's seat.
        int index = PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(settlement.iWinSeatID) != PlayerDataMgr.GetInstance().GetSelfPlayerUin() ?
            (settlement.iWinSeatID == 0 ? 1 : 0) : settlement.iWinSeatID;
        Log.Info("GameResultRespCommand::GameResultRespCommand index is " + index);
        result.index = index;
        result.playerWinLoseData[index].iDeltaQiLi = settlement.astPlayerData[index].iDeltaQiLi;
        result.playerWinLoseData[index].iCurQiLi = settlement.astPlayerData[index].iCurQiLi;
        result.playerWinLoseData[index].llCurMoney = settlement.astPlayerData[index].llCurMoney;
        result.playerWinLoseData[index].llDeltaMoney = settlement.astPlayerData[index].llDeltaMoney;
        result.playerWinLoseData[index].nCurDan = settlement.astPlayerData[index].nCurDan;
        result.playerWinLoseData[index].nDeltaDan = settlement.astPlayerData[index].nDeltaDan;

        // A color of zero or below gives winner 0. Otherwise winner is 1 when the winning seat
        // holds the self uin and 2 when it does not.
        if (result.color <= 0)
        {
            result.winner = 0;
        }
        else
        {
            result.winner = PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(settlement.iWinSeatID) != PlayerDataMgr.GetInstance().GetSelfPlayerUin() ? 2 : 1;
        }
        result.points = settlement.fWinCount;
        // points is cast to int, which truncates toward zero, so a fWinCount of 6.5 is passed as
        // 6.
        RoomManage.getRoomInstance().onGameResult((StoneColor)result.color, (int)result.points);
        dispatcher.Dispatch(GameCommandEvent.GameResult, result);

        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() == GameType.GT_AI)
        {
            RenviNor.U2TMsgAILeaveGameReq leaveReq = default(RenviNor.U2TMsgAILeaveGameReq);
            // A winner of 0 is sent as 3, so iReserver is always 1, 2 or 3.
            leaveReq.iReserver = result.winner != 0 ? result.winner : 3;
            leaveReq.iReserve0 = result.reason;
            leaveReq.iReserve1 = result.playerWinLoseData[index].nCurDan;
            // If the view-seat-0 player is black, iReserve2 gets blackTaken and iReserve3
            // whiteTaken; otherwise the two counts are swapped.
            if (RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin)
            {
                leaveReq.iReserve2 = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().blackTaken();
                leaveReq.iReserve3 = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().whiteTaken();
            }
            else
            {
                leaveReq.iReserve2 = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().whiteTaken();
                leaveReq.iReserve3 = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().blackTaken();
            }
            leaveReq.cmdId = 232;
            leaveReq.iGameTag = RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();

            int structSize = Marshal.SizeOf(leaveReq);
            IntPtr pStruct = Marshal.AllocHGlobal(structSize);
            Marshal.StructureToPtr(leaveReq, pStruct, false);
            int ret = TSDKSDK.TSDKService.OnTSDKMessage(structSize, pStruct);
            Marshal.FreeHGlobal(pStruct);
        }
    }
}
