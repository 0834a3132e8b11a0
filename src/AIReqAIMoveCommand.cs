/*
 * Asks the AI engine to move for the current round, read from the last round of the main board's
 * piece data. When the player-to-AI timer state is on, the round before it is sent instead. The
 * request is marshalled to unmanaged memory and freed after OnTSDKMessage returns.
 */
using System;
using strange.extensions.command.impl;
using sellalia;
using RenviNor;
using System.Runtime.InteropServices;

public class AIReqAIMoveCommand : EventCommand {
	public AIReqAIMoveCommand() {
	}

	public override void Execute() {

        U2TMsgReqAIMoveReq aiserverinit = new U2TMsgReqAIMoveReq();
        
        aiserverinit.cmdId = 233;
        aiserverinit.iGameTag = sellalia.RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();
        int round = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).setPieceData().GetLastRound();
        if (SingletonBase<AppData>.instance.GetPlayerToAITimerState())
        {
            aiserverinit.iRound = round - 1;
        }
        else
        {
            aiserverinit.iRound = round;
        }

        int size = Marshal.SizeOf(aiserverinit);
        IntPtr intPtr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(aiserverinit, intPtr, false);

        int iRet = TSDKService.OnTSDKMessage(size, intPtr);
        Marshal.FreeHGlobal(intPtr);




	}
}
