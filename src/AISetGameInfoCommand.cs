/*
 * Sends the AI engine the full game state so it can continue. This includes the stored init
 * settings, the local player's id, the game tag and the main board's current move branch, sent as
 * parallel round, X, Y, colour and flag arrays. The move and init reply handlers dispatch it after
 * an engine error. AISetGameInfoCommandRsp turns the player-to-AI timer back on once the engine
 * returns code 0.
 */
using System;
using RenviNor;

using strange.extensions.command.impl;
using sellalia;
using System.Runtime.InteropServices;

public class AISetGameInfoCommand : EventCommand {
	public AISetGameInfoCommand() {
	}

	public override void Execute() {

	

        AIServerInitData data = SingletonBase<AppData>.instance.GetAIServerInitTemp();

        U2TMsgSetGameInfoReq aiSetGameInfoReq = new U2TMsgSetGameInfoReq();
        aiSetGameInfoReq.cmdId = (int)TSDK_ENGINE_CMD.U2T_MSG_AISET_GAMEINFO_REQ;

        aiSetGameInfoReq.dwUin = PlayerDataMgr.GetInstance().GetSelfPlayerUin();
        aiSetGameInfoReq.iGameTag = sellalia.RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();
        aiSetGameInfoReq.chBoardSize = data.chBoardSize;
        aiSetGameInfoReq.nHandicapNum = data.chHandcap;
        aiSetGameInfoReq.chColor = data.chColor;
        aiSetGameInfoReq.chAILevel = data.chAILevel;
         
        SetPieceBranch pieceBranch = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).GetPieceData().GetCurrBranch();
        aiSetGameInfoReq.nMoveSeqLen = (short)pieceBranch.size();
        // The count is one less than the branch size, so the branch's last element is not sent.
        // For example, a branch of 5 gives 4 moves, and an empty branch stays at 0.
        if (aiSetGameInfoReq.nMoveSeqLen >= 1)
        {
            aiSetGameInfoReq.nMoveSeqLen = (short)(aiSetGameInfoReq.nMoveSeqLen - 1);
        }

        aiSetGameInfoReq.RoundSeq = new int[aiSetGameInfoReq.nMoveSeqLen];
        aiSetGameInfoReq.szXSeq = new byte[aiSetGameInfoReq.nMoveSeqLen];
        aiSetGameInfoReq.szYSeq = new byte[aiSetGameInfoReq.nMoveSeqLen];
        aiSetGameInfoReq.szColorSeq = new byte[aiSetGameInfoReq.nMoveSeqLen];
        aiSetGameInfoReq.szFlagSeq = new byte[aiSetGameInfoReq.nMoveSeqLen];

        // Rounds are numbered from 1 in branch order, and every flag is 0.
        for (int i = 0; i < aiSetGameInfoReq.nMoveSeqLen; i++)
        {
            aiSetGameInfoReq.RoundSeq[i] = i + 1;
            aiSetGameInfoReq.szXSeq[i] = (byte)pieceBranch.GetSetPiece(i).x;
            aiSetGameInfoReq.szYSeq[i] = (byte)pieceBranch.GetSetPiece(i).y;
            // The side is cast through int to byte, so each colour code must fit in one byte.
            aiSetGameInfoReq.szColorSeq[i] = (byte)(int)pieceBranch.GetSetPiece(i).side;
            aiSetGameInfoReq.szFlagSeq[i] = (byte)(int)0;
        }
        int[] roundSeqTemp = aiSetGameInfoReq.RoundSeq;
        Buffer.BlockCopy(roundSeqTemp, 0, aiSetGameInfoReq.RoundSeq, 0, roundSeqTemp.Length * sizeof(Int32));
        byte[] szXSeqTemp = aiSetGameInfoReq.szXSeq;
        Buffer.BlockCopy(szXSeqTemp, 0, aiSetGameInfoReq.szXSeq, 0, szXSeqTemp.Length);
        byte[] szYSeqTemp = aiSetGameInfoReq.szYSeq;
        Buffer.BlockCopy(szYSeqTemp, 0, aiSetGameInfoReq.szYSeq, 0, szYSeqTemp.Length);
        byte[] szColorSeqTemp = aiSetGameInfoReq.szColorSeq;
        Buffer.BlockCopy(szColorSeqTemp, 0, aiSetGameInfoReq.szColorSeq, 0, szColorSeqTemp.Length);
        byte[] szFlagSeqTemp = aiSetGameInfoReq.szFlagSeq;
        Buffer.BlockCopy(szFlagSeqTemp, 0, aiSetGameInfoReq.szFlagSeq, 0, szFlagSeqTemp.Length);


        int size = Marshal.SizeOf(aiSetGameInfoReq);
        IntPtr intPtr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(aiSetGameInfoReq, intPtr, false);

        int iRet = TSDKService.OnTSDKMessage(size, intPtr);
        Marshal.FreeHGlobal(intPtr);
	}
}
