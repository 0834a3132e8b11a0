/*
 * Handles the AI engine's reply to a move. It records the engine's round in GameView, clears
 * AIFirst and the put-stone view's reset flag, and then turns the reply into a notification. A
 * put-stone reply becomes either a stone placement or a pass for the guest seat. A re-put stone is
 * processed directly. An error reply instead stops the player-to-AI timer and dispatches
 * AISetGameInfo, which resends the board's moves to the engine.
 */
using System;
using strange.extensions.command.impl;
using ZalnoMex;
using sellalia;
using RenviNor;



public class AIPlayerMoveCommandRsp : EventCommand {
	public AIPlayerMoveCommandRsp() {
	}

	public override void Execute() {

		T2UMsgAIPlayerMove serverinit = (T2UMsgAIPlayerMove)evt.data;
        GameView.Instance.AiDelayPlaying = true;
        // AIPlayerMoveCommand sends this value plus one with the player's next move.
        GameView.Instance.iRound = serverinit.iRound;
        SingletonBase<AppData>.instance.AIFirst = false;
        if (PutStoneView.Instance != null)
        {
            PutStoneView.Instance.CancelResetFlag();
        }
        bool init = true;
        if (serverinit.iEno == (int)GALVORIO_AI_DEFINE.ERROR)
        {
            if (init)
            {
                SingletonBase<AppData>.instance.SetPlayerToAITimerState(false);
                init = false;
                dispatcher.Dispatch(GameCommandEvent.AISetGameInfo);
                return;
            }

        }

        if (serverinit.chFlag == (int)GOSTONE_TYPE.GO_PUTSTONE)
        {
            SoNotifyMsgTV msg = new SoNotifyMsgTV ();
            // X from 0 to 18 is treated as a placement; for example, X = -1 or X = 19 falls to the
            // pass branch.
            if (serverinit.X>=0 && serverinit.X < 19) {
                msg.iType = (int)GMMsgType.TYPE_PLAYING;
                var value = (TCMD_NOTIFY_PLAYING)msg.stValue.select (msg.iType);
                value.stStone.bColor = serverinit.chColor;
                value.stStone.stPos.X = serverinit.X;
                value.stStone.stPos.Y = serverinit.Y;
                value.iResultID = (int)ResultID.OK;
                value.iSeatID = (int)SeatID.SEATID_GUEST;
                dispatcher.Dispatch(GameCommandEvent.AIPlayerMoveRsp, msg);

            } else {
                msg.iType = (int)GMMsgType.TYPE_SKIPONEROUND;
                var value = (TCMD_NOTIFY_SKIPONEROUND)msg.stValue.select (msg.iType);
                value.iResultID = (int)ResultID.OK;
                value.iSeatID = (int)SeatID.SEATID_GUEST;

                // When the main board's last stone is not the local player's colour, the pass is
                // processed here and a Count event follows. Otherwise, including when there is no
                // last stone, the pass is dispatched as AIPlayerMoveRsp like a stone.
                SetPiece lastpiece = RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).GetPieceData().GetLastPiece();
                if (lastpiece!=null && lastpiece.side !=  RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) )
                {
                    TSDKGameProcess.Process (msg);
                    dispatcher.Dispatch (GameCommandEvent.Count,new CountParam(1,1) );
                }
                else
                {
                    dispatcher.Dispatch(GameCommandEvent.AIPlayerMoveRsp, msg);
                }

            }

          
		} 
		else if(serverinit.chFlag == (int)GOSTONE_TYPE.GO_REPUTSTONE){
            // The re-put stone carries only colour and position and is processed directly rather
            // than dispatched as AIPlayerMoveRsp.
            SoNotifyMsgTV msg = new SoNotifyMsgTV ();
			msg.iType = (int)GMMsgType.TYPE_PLAYING;
			var value = (TCMD_NOTIFY_PLAYING)msg.stValue.select (msg.iType);
			value.stStone.bColor = serverinit.chColor;
			value.stStone.stPos.X = serverinit.X;
			value.stStone.stPos.Y = serverinit.Y;

            TSDKGameProcess.Process (msg);
		}
        else if (serverinit.chFlag == (int)GOSTONE_TYPE.GO_SKIPONE)
        {
        }
	}
}
