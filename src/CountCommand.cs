/*
 * Starts or answers a counting step. It first calls the room's Count, then reads a CountParam from
 * the event. In non-AI games it sends a counting request with the type and subtype and dispatches
 * MenuStatus. In AI games, pairs 1/1 and 2/2 turn the main board into a 19×19 grid of '0', '1' and
 * '2' characters and dispatch JudgeSituation. Any other pair is echoed back as a local counting
 * notification through TSDKGameProcess.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using sellalia;
using ZalnoMex;

public class CountCommand : EventCommand
{

	public CountCommand()
		: base()
	{
	}
	
	public override void Execute()
	{
        RoomManage.getRoomInstance().Count();

        // Null event data is treated as the start request, new CountParam(1, 1).
        CountParam param = (evt.data != null) ? (CountParam)evt.data : new CountParam(1, 1);

        if (RoomManage.getRoomInstance().gameInfo().rule().gameType() != GameType.GT_AI)
        {
            //正式比赛
            ReqMsgTV reqMsg;
            reqMsg = new ReqMsgTV();
            // Type 8 makes select return the TCMD_REQUEST_COUNTING member the cast expects.
            reqMsg.iType = 8;
            TCMD_REQUEST_COUNTING Value = (TCMD_REQUEST_COUNTING)reqMsg.stValue.select(reqMsg.iType);
            Value.nMsgType = (short)param.nMsgType;
            Value.nMsgSubType = (short)param.nMsgSubType;

            TSDKSend.SendGameMessage(reqMsg, RoomManage.getRoomInstance().GetCheckSyn());

            dispatcher.Dispatch(GameCommandEvent.MenuStatus);
        }
        else
        {//判单类型和子类型
            if (param.nMsgType == 1 && param.nMsgSubType == 1)
            {//本地计算
                // GetData fills these by ref. The array is allocated 19 by 19 whatever the rule's
                // size, and the loops below always walk the full 19 by 19 range.
                BoardSize boardSize = BoardSize.BS_19;
                BoardCell[,] cells = new BoardCell[19, 19];
                StoneColor nextColor = StoneColor.SC_NONE;
                RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref cells, ref nextColor);

                char[,] board = new char[19, 19];
                // cells is indexed [x, y] with x in the inner loop. Black becomes '1', white '2',
                // and every other stone value becomes '0'. For example, a black stone at x 3, y 15
                // writes board[3, 15] = '1'.
                for (int y = 0; y < 19; y++)
                {
                    for (int x = 0; x < 19; x++)
                    {
                        switch (cells[x, y].stone)
                        {
                            case StoneColor.SC_BLACK:
                                board[x, y] = '1';
                                break;
                            case StoneColor.SC_WHITE:
                                board[x, y] = '2';
                                break;
                            default:
                                board[x, y] = '0';
                                break;
                        }
                    }
                }

                JudgeSituation judge = default(JudgeSituation);
                // strType "2" tags the 1/1 request; the 2/2 branch sends "3" with the same board
                // encoding.
                judge.strType = "2";
                // boardsize comes from the rule, so the receiver gets the real size while cells
                // stays 19 by 19.
                judge.boardsize = (int)RoomManage.getRoomInstance().gameInfo().rule().boardSize();
                judge.cells = board;
                dispatcher.Dispatch(GameCommandEvent.JudgeSituation, judge);
            }
            else if (param.nMsgType == 2 && param.nMsgSubType == 2)
            {
                // Same encoding as the 1/1 branch; only strType and the order of field assignment
                // differ.
                BoardSize boardSize = BoardSize.BS_19;
                BoardCell[,] cells = new BoardCell[19, 19];
                StoneColor nextColor = StoneColor.SC_NONE;
                RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref cells, ref nextColor);

                char[,] board = new char[19, 19];
                for (int y = 0; y < 19; y++)
                {
                    for (int x = 0; x < 19; x++)
                    {
                        switch (cells[x, y].stone)
                        {
                            case StoneColor.SC_BLACK:
                                board[x, y] = '1';
                                break;
                            case StoneColor.SC_WHITE:
                                board[x, y] = '2';
                                break;
                            default:
                                board[x, y] = '0';
                                break;
                        }
                    }
                }

                JudgeSituation judge = default(JudgeSituation);
                judge.strType = "3";
                judge.cells = board;
                judge.boardsize = (int)RoomManage.getRoomInstance().gameInfo().rule().boardSize();
                dispatcher.Dispatch(GameCommandEvent.JudgeSituation, judge);
            }
            else
            {
                SoNotifyMsgTV soNotify = new SoNotifyMsgTV();
                // Type 10 selects TCMD_NOTIFY_COUNTING. Seat 0 and a zero timeout are set, and the
                // request's type and subtype are copied unchanged so the local handler sees the
                // same pair.
                soNotify.iType = 10;
                TCMD_NOTIFY_COUNTING notifyCounting = (TCMD_NOTIFY_COUNTING)soNotify.stValue.select(soNotify.iType);
                notifyCounting.iSeatID = 0;
                notifyCounting.iWaitTimeOut = 0;
                notifyCounting.nMsgType = (short)param.nMsgType;
                notifyCounting.nMsgSubType = (short)param.nMsgSubType;
                TSDKGameProcess.Process(soNotify);
            }
        }
    }
}
