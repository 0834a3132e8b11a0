/*
 * Handles a click on the main board. It reads the PutStone payload, marks it as a local self move,
 * and applies it through ClickChessboard. It then branches on game type. Non-AI games dispatch a
 * board refresh and send a playing request carrying the room's sync check value. AI games refresh
 * the board, push a locally built playing notification through TSDKGameProcess in place of a
 * server reply, and dispatch AIPlayerMove with the move and current round.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using sellalia;
using ZalnoMex;

public class ClickBoardCommand : EventCommand
{

    public ClickBoardCommand() : base()
    {
    }

    public override void Execute()
    {
        PutStone putStone = (PutStone)evt.data;
        putStone.bRefreshType = PutStoneViewType.SELF_LOCAL;
        // Color 1 selects the black player's id; every other value, including 2, selects the white
        // player's id.
        long userId = putStone.color == 1 ? RoomManage.getRoomInstance().gameInfo().blackPlayer().id() :
                RoomManage.getRoomInstance().gameInfo().whitePlayer().id();
        // The result is only logged here and does not gate either branch below.
        PutStoneResult result = RoomManage.getRoomInstance().ClickChessboard(putStone.x, putStone.y, userId, ChessboardType.CT_MAIN);
        Log.Info("ClickBoardCommand " + result + " roomtype: " + RoomManage.getRoomInstance().gameInfo().rule().gameType());

        if (SingletonBase<AppData>.instance.GetReconnectState() != ReconnectState.RS_VALIDTURN) //有可能发送思考的动作会导致断网 保证在包有效区时才保存前包状态
        {
            SingletonBase<AppData>.instance.SetReconnectState(ReconnectState.RS_VALIDTURN);
        }

        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
        {
            dispatcher.Dispatch(MsgTypeID.MTID_CS_REFRESH_BOARD, putStone);
            Log.Info("ClickBoardCommand dispatcher MTID_CS_REFRESH_BOARD refreshType: " + putStone.bRefreshType);

            ReqMsgTV reqMsg = new ReqMsgTV();
            // Type 2 makes select return the TCMD_REQUEST_PLAYING member, so the cast on the next
            // line depends on this tag.
            reqMsg.iType = 2;
            TCMD_REQUEST_PLAYING Value = (TCMD_REQUEST_PLAYING)reqMsg.stValue.select(reqMsg.iType);
            // Coordinates and color are narrowed to byte, so only values 0 to 255 carry over
            // unchanged.
            Value.stStone.stPos.X = (byte)putStone.x;
            Value.stStone.stPos.Y = (byte)putStone.y;
            Value.stStone.bColor = (byte)putStone.color;
            TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());
        }
        else
        {
            dispatcher.Dispatch(MsgTypeID.MTID_CS_REFRESH_BOARD, putStone);

            SoNotifyMsgTV soNotify = new SoNotifyMsgTV();
            // Type 4 makes select return the TCMD_NOTIFY_PLAYING member expected by the cast
            // below.
            soNotify.iType = 4;
            TCMD_NOTIFY_PLAYING notifyPlaying = (TCMD_NOTIFY_PLAYING)soNotify.stValue.select(soNotify.iType);
            if (putStone.color == 1)
            {
                notifyPlaying.stStone.bColor = 1;
            }
            else if (putStone.color == 2)
            {
                notifyPlaying.stStone.bColor = 2;
            }
            else
            {
                // A color other than 1 or 2 is only logged, and bColor is left as select returned
                // it.
                Log.Info("ClickBoardCommand color: " + putStone.color);
            }
            notifyPlaying.stStone.stPos.X = (byte)putStone.x;
            notifyPlaying.stStone.stPos.Y = (byte)putStone.y;
            // Processing the notification locally takes the place of the network round trip that
            // networked games use.
            TSDKGameProcess.Process(soNotify);

            AIPlayerMoveData moveData = default(AIPlayerMoveData);
            moveData.iGameTag = RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();
            // The round is read after ClickChessboard and after the local notification has been
            // processed.
            moveData.iRound = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).setPieceData().GetLastRound();
            moveData.iGameTag = RoomManage.getRoomInstance().gameInfo().rule().aiGameTag();
            moveData.chColor = (byte)putStone.color;
            moveData.X = (byte)putStone.x;
            moveData.Y = (byte)putStone.y;
            moveData.chFlag = 0;
            dispatcher.Dispatch(GameCommandEvent.AIPlayerMove, moveData);
        }
    }
}
