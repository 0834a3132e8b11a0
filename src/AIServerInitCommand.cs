/*
 * Starts an AI game. It settles the stone colour, maps the AI level to a grade tag and the AIFirst
 * flag, and registers the AI as a fixed guest player in view seat 1. It stores the settings in
 * AppData and sends the engine an init request. AIServerInitCommandRsp and AISetGameInfoCommand
 * later read the stored settings back.
 */
using System;
using RenviNor;
using UnityEngine;

using strange.extensions.command.impl;

public class AIServerInitCommand : EventCommand {
    public AIServerInitCommand() {
	}

	public override void Execute() {
        AIServerInitData data = (AIServerInitData)evt.data;
        
        // if data.color == 0 then execute random else client run server color  
        if (data.chColor == 0)
        {
            // Random.Range with ints excludes its upper bound, so this picks 1 or 2.
            data.chColor = (byte)UnityEngine.Random.Range(1, 3);
        }
        

        // A level outside the three ranges keeps tag 200 and leaves AIFirst unchanged.
        int aiTag = 200;
        if (data.chAILevel >=(int)HWAI_LEVEL.AI_LEVEL_1 && data.chAILevel <=(int)HWAI_LEVEL.AI_LEVEL_2) {
            aiTag = 200;
            SingletonBase<AppData>.instance.AIFirst = true;

        } else if (data.chAILevel ==(int) HWAI_LEVEL.AI_LEVEL_3) {
            aiTag = 201;
            SingletonBase<AppData>.instance.AIFirst = false;

        } else if (data.chAILevel >=(int)HWAI_LEVEL.AI_LEVEL_4 && data.chAILevel <=(int)HWAI_LEVEL.AI_LEVEL_5) {
            aiTag = 202;
            SingletonBase<AppData>.instance.AIFirst = false;
        }


        PlayerDataVO playerDataVO = new PlayerDataVO();
        playerDataVO.playerUin = 1;
        playerDataVO.seatId = (int)SeatID.SEATID_GUEST;
        playerDataVO.nGrade = aiTag;
        playerDataVO.nickName = "围棋精灵";
        playerDataVO.headPicUrl = string.Empty;
        // View seat 0's seatId is reset to 0 and the AI goes into view seat 1;
        // AIServerInitCommandRsp assigns these two seats to black and white.
        PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId = 0;
        PlayerDataMgr.GetInstance().AddPlayerByViewSeat(1, playerDataVO);



        // The settings must be stored before the engine's reply is handled, because the reply
        // handler reads them back.
        SingletonBase<AppData>.instance.SetAIServerInitTemp (data);
        SingletonBase<AppData> .instance.SetAIState (true);


        U2TMsgAIServerInitReq aiserverinit = new U2TMsgAIServerInitReq();
        aiserverinit.cmdId = (int)TSDK_ENGINE_CMD.U2T_MSG_AI_INIT_REQ;
        aiserverinit.chBoardSize = data.chBoardSize;
        aiserverinit.nHandicapNum = data.chHandcap;
        aiserverinit.chColor =data.chColor;
        aiserverinit.chAILevel = data.chAILevel;

        int size = System.Runtime.InteropServices.Marshal.SizeOf(aiserverinit);
        IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        System.Runtime.InteropServices.Marshal.StructureToPtr(aiserverinit, intPtr, false);

        int iRet = TSDKService.OnTSDKMessage(size, intPtr);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
    }
}
