/*
 * Sends the local player's move to the AI engine. It first sets the move's colour from whether the
 * local player is the room's black player. It then packs the colour, coordinates and flag into an
 * engine request with the game tag and the next round number. The request goes to TSDKService
 * through unmanaged memory.
 */
using System;
using RenviNor;

using strange.extensions.command.impl;
using UnityEngine;

public class AIPlayerMoveCommand : EventCommand {
	public AIPlayerMoveCommand() {
	}

	public override void Execute() {

		AIPlayerMoveData data = (AIPlayerMoveData)evt.data;


        long color = sellalia.RoomManage.getRoomInstance ().gameInfo ().blackPlayer ().id ();
        uint player = PlayerDataMgr.GetInstance().GetSelfPlayerUin();
        // Colour code 1 means the local player is black and 2 means they are not; the code is
        // written back into data before it is copied into the request.
        if (color == player) {
            data.chColor = 1;
        } else {
            data.chColor = 2;
        }



        // The round sent is one past GameView.Instance.iRound, which AIPlayerMoveCommandRsp sets
        // from the engine's last move reply.
        U2TMsgAIPlayerMoveReq aiserverinit = new U2TMsgAIPlayerMoveReq ();
		aiserverinit.cmdId = (int)TSDK_ENGINE_CMD.U2T_MSG_AI_MOVE_REQ;
        aiserverinit.iGameTag = sellalia.RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();

        if (SingletonBase<AppData>.instance.GetPlayerToAITimerState())
        {
            aiserverinit.iRound =  GameView.Instance.iRound+1;
        }
        else
        {
            aiserverinit.iRound =  GameView.Instance.iRound+1;
        }
		Log.Info (" aiserverinit.iRound"+aiserverinit.iRound);
		aiserverinit.chColor = data.chColor;
		aiserverinit.X = data.X;
		aiserverinit.Y = data.Y;
		aiserverinit.chFlag = data.chFlag;

		// The struct is marshalled into a block of exactly its size. The block is freed as soon as
		// OnTSDKMessage returns, so it lives only for that call.
		int size = System.Runtime.InteropServices.Marshal.SizeOf (aiserverinit);
		IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal (size);
		System.Runtime.InteropServices.Marshal.StructureToPtr (aiserverinit, intPtr, false);

		int iRet = TSDKService.OnTSDKMessage (size , intPtr);
		System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
	}
}
