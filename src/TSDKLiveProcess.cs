/*
 * Decodes live-broadcast game traffic and applies it to the live room returned by
 * RoomManage.getLiveRoom(). LiveProcess and the Process overloads unpack each broadcast fragment
 * with one reused NetMessage. Each fragment's type id and raw protobuf bytes go to OperateFrame or
 * LiveOperateFrame, and the shared LiveInfo sequence and round counters are then updated for the
 * next call to read. The frame handlers deserialize the matching proto response, change room state
 * and, in OperateFrame, usually notify listeners through TSDKService.dispatcher. The real-time
 * voice methods handle explanation and navigation messages the same way. While GuessData's
 * isMingju flag is set, several move and comment handlers stand aside and the stream is forwarded
 * to SimulateSetPiece.
 */
using strange.extensions.mediation.impl;
using proto;
using ProtoBuf;
using sellalia;
using System.IO;
using PlayerInfo = sellalia.PlayerInfo;
using GameRule = sellalia.GameRule;

/// <summary>
/// Every member is static, so the class holds no state of its own; the state it reads and writes
/// lives in LiveInfo, the live room and the GuessData singleton.
/// </summary>
public class TSDKLiveProcess
{
    /// <summary>
    /// Handles one decoded frame: the int type is cast to MsgTypeID to choose a case, and bytes
    /// must hold exactly that message's protobuf body. The dispatch flag changes only the skip and
    /// undo cases, which build and dispatch a typed event object only when it is true. Other cases
    /// that notify listeners do so whatever the flag says. Types with no case are logged and
    /// ignored.
    /// </summary>
    private static void OperateFrame(int type, byte[] bytes, bool dispatch = false)
    {
        // One stream serves both the chosen case and the SimulateSetPiece forwarding after the
        // switch, so it is created once here rather than per case.
        System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);
        sellalia.MsgTypeID typeId = (sellalia.MsgTypeID)type;
        switch(typeId)
        {
        case sellalia.MsgTypeID.MTID_LR_CREATE_RELAYGAME:
            {
                // Starting a new relay game needs the full player and rule records; every
                // PlayerInfo and GameRule field below is copied or defaulted before BeginGame is
                // called.
                proto.CreateGameResponse res = ProtoBuf.Serializer.Deserialize<proto.CreateGameResponse>(stream);

                PlayerInfo black = new PlayerInfo();
                PlayerInfo white = new PlayerInfo();
                GameRule gameRule = new GameRule();
                // An absent player id becomes 0. The nested black_player and white_player messages
                // are read without a null check, so both must be present.
                black._id = res.black_id ?? 0;
                black._username = res.black_player.username;
                black._nickname = res.black_player.nickname;
                black._grade = (Grade)res.black_player.grade;
                black._country = (CountryCode)res.black_player.country;
                black._clubId = res.black_player.club_id;
                black._avatar = res.black_player.avatar;
                black._occupation = res.black_player.occupation;
                black._avatar_md5 = res.black_player.avatar_md5;

                white._id = res.white_id ?? 0;
                white._username = res.white_player.username;
                white._nickname = res.white_player.nickname;
                white._grade = (Grade)res.white_player.grade;
                white._country = (CountryCode)res.white_player.country;
                white._clubId = res.white_player.club_id;
                white._avatar = res.white_player.avatar;
                white._occupation = res.white_player.occupation;
                white._avatar_md5 = res.white_player.avatar_md5;

                // boardsize, player_assign and game_type are read through .Value, so these three
                // fields must be set in the message; the other rule fields fall back to 0 or false
                // when unspecified.
                gameRule._boardSize = (BoardSize)res.game_rule.boardsize.Value;
                gameRule._handicap = (res.game_rule.handicap) ?? 0;
                // When the message gives handicap 0 and komi 0, a fixed 650 replaces the zero
                // komi. If either field is unset, the lifted == comparison yields false, so the
                // else branch runs; there an unspecified komi becomes 0. Example: handicap 2, komi
                // 0 goes to the else branch and stores 0.
                if(res.game_rule.handicap == 0 && res.game_rule.komi == 0)
                {
                    gameRule._komi = 650;
                }
                else
                {
                    gameRule._komi = (res.game_rule.komiSpecified) ? res.game_rule.komi.Value : 0;
                }
                gameRule._playerAssign = (StoneColor)res.game_rule.player_assign.Value;
                gameRule._totalTime = (res.game_rule.total_timeSpecified) ? res.game_rule.total_time.Value : 0;
                gameRule._countdownTime = (res.game_rule.countdown_timeSpecified) ? res.game_rule.countdown_time.Value : 0;
                gameRule._countdownCount = (res.game_rule.countdown_countSpecified) ? res.game_rule.countdown_count.Value : 0;
                // Each flag is true only when the field is both specified and true, so an absent
                // flag reads as false.
                gameRule._chineseRule = res.game_rule.chinese_ruleSpecified && res.game_rule.chinese_rule.Value;
                gameRule._allowRetract = res.game_rule.allow_retractSpecified && res.game_rule.allow_retract.Value;
                gameRule._allowJudgeSituation = res.game_rule.allow_judge_situationSpecified && res.game_rule.allow_judge_situation.Value;
                gameRule._betAmount = (res.game_rule.bet_amountSpecified) ? res.game_rule.bet_amount.Value : 0;
                gameRule._autoGuessFirst = res.game_rule.auto_guess_firstSpecified && res.game_rule.auto_guess_first.Value;
                gameRule._allowDraw = res.game_rule.allow_drawSpecified && res.game_rule.allow_draw.Value;
                gameRule._aiLevel = res.game_rule.ailevelSpecified ? res.game_rule.ailevel.Value : 0;
                // These four values are not taken from the message; every game started here gets
                // AI tag 0, zero retract and draw counts and an invalid-round value of 10.
                gameRule._aiGameTag = 0;
                gameRule._allowRetractCount = 0;
                gameRule._allowDrawCount = 0;
                gameRule._invalidRound = 10;
                gameRule._gameType = (GameType)res.game_rule.game_type.Value;
                // BeginGame runs before the dispatch so listeners of MTID_CS_LIVE_ROOM_NEW_GAME
                // already see the new game in the room.
                sellalia.RoomManage.getLiveRoom().BeginGame(black, white, gameRule, Common.Value(res.game_no));
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_CS_LIVE_ROOM_NEW_GAME);
                Log.Info (" MTID_CS_LIVE_ROOM_NEW_GAME ");
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_PIECE:
            {

				// This break leaves the switch, not the method, so the isMingju forwarding after
				// the switch still runs with the unread stream.
				if (SingletonBase<GuessData>.instance.isMingju) {
					break;
				}

                proto.SetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SetPieceResponse>(stream);
                int x = 0;
                int y = 0;
                StoneColor stoneColor = StoneColor.SC_NONE;
                // ParseServerSetPiece fills x, y and stoneColor by reference; here they serve only
                // to build the log line, with x and y used as indexes into ShareBoard's letter and
                // number arrays.
                sellalia.ChessUtil.ParseServerSetPiece(Common.Value(res.set_piece), ref x, ref y, ref stoneColor);
                Log.Info("MsgTypeID.MTID_SC_SET_PIECE: "
                         + res.set_piece
                         + " stoneCoord: (" + ShareBoard.letterArray[x] + "," + ShareBoard.numberArray[y]
                         + ") stoneColor: " + stoneColor);

                // The move, the mover's uid, the source flag and cut_to_round are passed through
                // Common.Value; MTID_RL_SET_PIECE is dispatched after the room has been updated.
                sellalia.RoomManage.getLiveRoom().SetPieceRemote(Common.Value(res.set_piece), Common.Value(res.uid), Common.Value(res.from_source), Common.Value(res.cut_to_round));
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_RL_SET_PIECE);
            }
            break;
        // Both undo message types share one handler, and whichever of them arrives, the event sent
        // out is MTID_SC_UNDO_SET_PIECE_OTHER.
        case sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE:
        case sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER:
            {
				// This log runs before the isMingju check, so undo messages are logged even when
				// they are then skipped.
				Log.Info ("undo set piece:" + ((sellalia.MsgTypeID)type).ToString ());

                if (SingletonBase<GuessData>.instance.isMingju) {
					break;
				}

                proto.UndoSetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.UndoSetPieceResponse>(stream);
                // In a GM living room the response is applied once. In any other room it is
                // applied twice in a row, so OnRetractConfirm runs twice and, with dispatch set,
                // two undo events go out.
                if(LiveInfo.IsGMLivingRoom)
                {
                    onUndoSetPieceResponse(res, dispatch);
                }
                else
                {
                    onUndoSetPieceResponse(res, dispatch);
                    onUndoSetPieceResponse(res, dispatch);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_OTHER:
            {

				if (SingletonBase<GuessData>.instance.isMingju) {
					break;
				}

                // A batch of moves from another source, applied only when error_code is 0; a
                // nonzero code drops the whole batch and sends no event.
                proto.SetSequencePieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SetSequencePieceResponse>(stream);
                if(res.error_code == 0)
                {
                    int count = res.sequence_piece.Count;
                    // Moves are applied in list order with from_source false and cut_to_round 0,
                    // and a single MTID_RL_SET_PIECE follows the loop rather than one per move; an
                    // empty list still produces that one dispatch.
                    for(int i = 0; i < count; ++i)
                    {
                        sellalia.RoomManage.getLiveRoom().SetPieceRemote(res.sequence_piece[i], res.uid,false,0);
                    }
                    TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_RL_SET_PIECE);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SKIP_SET_PIECE:
            {
                // A skip is deserialized and applied whatever isMingju says, so in that mode the
                // stream has already been read when it is forwarded after the switch.
                proto.SkipSetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SkipSetPieceResponse>(stream);
                sellalia.RoomManage.getLiveRoom().onSkipRound(Common.Value(res.uid));
                if (dispatch == true)
                {
                    SkipRoundResponse m = new SkipRoundResponse();
                    m.ErrorCode = res.error_code;
                    // uid is read with .Value here, so a skip message without uid cannot be turned
                    // into an event when dispatch is set.
                    m.Uid = (int)res.uid.Value;
                    m.RoomNo = Common.Value(res.room_no);
                    m.FromSource = Common.Value(res.from_source);
                    m.NextMove = Common.Value(res.next_move);
                    TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_RL_SKIP_SET_PIECE, m);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ADD_COMMENT:
            {
                if(SingletonBase<GuessData>.instance.isMingju)
                    break;
                proto.AddCommentResponse res = ProtoBuf.Serializer.Deserialize<proto.AddCommentResponse>(stream);
                // An unspecified round becomes 0. When rich_comment is absent, an empty
                // SP_RichComment is still passed to AddCommentEx.
                int round = (res.roundSpecified) ? res.round.Value : 0;
                sellalia.SP_RichComment comment = new sellalia.SP_RichComment();
                if (res.rich_comment != null)
                {
                    comment.fromProto(res.rich_comment);
                }
                // Comments go to the main board (CT_MAIN); set_piece_type is read with .Value and
                // must be present.
                sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN).AddCommentEx(res.comment, comment, (sellalia.SetPieceType)res.set_piece_type.Value, round);
                // The branch view is refreshed at the comment's round only when a LiveView exists
                // and is not paused; otherwise only the data changes.
                if (LiveView.Instance != null && !LiveView.Instance.isPause)
                {
                    LiveView.Instance.AddChessBranch(round);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ADD_REF_BRANCH:
            {
                proto.AddRefBranchResponse res = ProtoBuf.Serializer.Deserialize<proto.AddRefBranchResponse>(stream);
                // Only branch types 1 and 2 are handled; any other value, or an unset one, adds
                // nothing and refreshes nothing.
                if ((res.branch_type) == 1)
                {
                    // The start round comes from the nested set_piece_branch, which is read
                    // without a null check; an unspecified start round becomes 0.
                    int round = (res.set_piece_branch.start_roundSpecified) ? (res.set_piece_branch.start_round.Value) : 0;
                    sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
                    branch.fromProto(res);
                    sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                    // Type 1 passes 1 and a branch number of 0 to AddBranch.
                    chessData.AddBranch(round, ref branch, 1, 0);
                    if (LiveView.Instance != null && !LiveView.Instance.isPause)
                    {
                        // The view is refreshed one round before the branch's start round, unlike
                        // comments, which refresh at their own round. Example: start round 30
                        // refreshes round 29, and start round 0 passes -1.
                        LiveView.Instance.AddChessBranch(round - 1);
                    }
                } else if ((res.branch_type) == 2) {
                    int round = (res.set_piece_branch.start_roundSpecified) ? (res.set_piece_branch.start_round.Value) : 0;
                    // For type 2 the message's branch_num is passed on, with 0 when unspecified.
                    int branchNum = (res.branch_numSpecified) ? (res.branch_num.Value) : 0;
                    sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
                    branch.fromProto(res);
                    sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                    chessData.AddBranch(round, ref branch, 2, branchNum);
                    if (LiveView.Instance != null && !LiveView.Instance.isPause)
                    {
                        LiveView.Instance.AddChessBranch(round - 1);
                    }
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_DEL_REF_BRANCH:
            {
                proto.DelRefBranchResponse res = ProtoBuf.Serializer.Deserialize<proto.DelRefBranchResponse>(stream);
                // Missing round or index defaults to 0, so an empty delete message targets round
                // 0, index 0.
                int round = (res.branch_roundSpecified) ? (res.branch_round.Value) : 0;
                int index = (res.branch_indexSpecified) ? (res.branch_index.Value) : 0;
                sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                // The third argument is fixed at 1 for every delete; listeners are then told
                // through MTID_SC_DEL_REF_BRANCH with no payload.
                chessData.DeleteBranch(round, index, 1);
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_DEL_REF_BRANCH);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_GIVE_UP:
            {
                proto.GiveUpResponse res = ProtoBuf.Serializer.Deserialize<proto.GiveUpResponse>(stream);
                // The player who gave up loses: the winner's colour is looked up for the opposite
                // id of res.uid in the current game info.
                sellalia.StoneColor winner = sellalia.RoomManage.getLiveRoom().gameInfo().GetPlayerColor(sellalia.RoomManage.getLiveRoom().gameInfo().GetOppositeId(Common.Value(res.uid)));
                long finderUid = sellalia.RoomManage.getLiveRoom().gameInfo().GetOppositeId(Common.Value(res.uid));
                // -1 is the points value this file uses wherever no score margin is known:
                // resignation, draw and equal counts.
                int points = -1;
                sellalia.RoomManage.getLiveRoom().onGameResult(winner, points);

                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                // res.uid is cast directly from the nullable, which needs uid to be set; the
                // event's FromSource is always false for a resignation.
                m.Uid = (int)res.uid;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)winner;
                m.Points = points;
                m.FromSource = false;

                // Every game-ending case (resignation, live result, calculated count, draw) sends
                // the same MTID_SC_SET_LIVE_RESULT_OTHER event with a LiveResultResponse.
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER, m);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT:
        case sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER:
            {
                proto.SetLiveResultResponse res = ProtoBuf.Serializer.Deserialize<proto.SetLiveResultResponse>(stream);
                // The server's winner colour and points are applied as given; winner and uid are
                // read with .Value and must be present.
                sellalia.RoomManage.getLiveRoom().onGameResult((sellalia.StoneColor)res.winner.Value, Common.Value(res.points));
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = Common.Value(res.winner);
                m.Points = Common.Value(res.points);
                m.FromSource = Common.Value(res.from_source);
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER, m);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SYNC_GAME_TIME:
            {
                proto.SyncGameResponse res = ProtoBuf.Serializer.Deserialize<proto.SyncGameResponse>(stream);
                // The uid identifies whose clock is reported, and its colour is looked up first.
                // SetNextMove receives the remaining main time, countdown time and countdown count
                // with the local tick count at receipt as the reference point.
                sellalia.StoneColor color = sellalia.RoomManage.getLiveRoom().gameInfo().GetPlayerColor(Common.Value(res.uid));
                sellalia.RoomManage.getLiveRoom().gameInfo().SetNextMove(color, Common.Value(res.game_time_left), Common.Value(res.countdown_time_left), Common.Value(res.countdown_left), sellalia.TimeUtil.GetTickCount());
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_CALCULATE:
            {
                proto.CalculateResponse res = ProtoBuf.Serializer.Deserialize<proto.CalculateResponse>(stream);
                sellalia.StoneColor game_winner = sellalia.StoneColor.SC_NONE;
                int game_points = -1;
                // Comparisons on nullable point values are lifted, so if either count is missing
                // both tests are false and the result stays SC_NONE with -1. Example: black 185
                // and white 176 gives SC_BLACK with 9 points; equal counts also stay SC_NONE with
                // -1.
                if (res.black_points > res.white_points)
                {
                    game_winner = sellalia.StoneColor.SC_BLACK;
                    game_points = Common.Value(res.black_points) - Common.Value(res.white_points);
                }
                else if (res.black_points < res.white_points)
                {
                    game_winner = sellalia.StoneColor.SC_WHITE;
                    game_points = Common.Value(res.white_points) - Common.Value(res.black_points);
                }
                sellalia.RoomManage.getLiveRoom().onGameResult(game_winner, game_points);
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)game_winner;
                m.Points = (int)game_points;
                m.FromSource = false;
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER, m);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_DRAW:
            {
                proto.DrawResponse res = ProtoBuf.Serializer.Deserialize<proto.DrawResponse>(stream);
                // A draw is reported as no winner (SC_NONE) with the -1 points value used for
                // results without a margin.
                sellalia.StoneColor game_winner = sellalia.StoneColor.SC_NONE;
                int game_points = -1;
                sellalia.RoomManage.getLiveRoom().onGameResult(game_winner, game_points);
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)game_winner;
                m.Points = (int)game_points;
                m.FromSource = false;

                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER, m);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION:
            {
                proto.RoomPlayerOfflineNotification res_msg = ProtoBuf.Serializer.Deserialize<proto.RoomPlayerOfflineNotification>(stream);
                // The room is updated first, then the player id itself is dispatched as the event
                // payload.
                sellalia.RoomManage.getLiveRoom().OnOffline(res_msg.player_id);
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION, res_msg.player_id);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION:
            {
                proto.RoomPlayerOnlineNotification res_msg = ProtoBuf.Serializer.Deserialize<proto.RoomPlayerOnlineNotification>(stream);
                sellalia.RoomManage.getLiveRoom().OnOnline(res_msg.player_id);
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION, res_msg.player_id);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_GENERALNOTICE:
            {
                proto.GeneralNoticeMsg msg = ProtoBuf.Serializer.Deserialize<proto.GeneralNoticeMsg>(stream);
                // Only the first rich hypertext entry is shown; an empty array shows nothing, and
                // the text is shown only while a BroadChatView instance exists.
                if (msg.richhypertext_array.Count > 0) {
                    string content = msg.richhypertext_array[0].text;
                    RalmevelLog.ShowLog("content =" + content);
                    if(BroadChatView.instance != null)
                    {
                        BroadChatView.instance.ShowWinMessage(content);
                    }
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_EXCHANGE_BLACK_WHITE:
            {
                proto.ExchangeBlackWhiteResponse msg = ProtoBuf.Serializer.Deserialize<proto.ExchangeBlackWhiteResponse>(stream);
                // The message body is deserialized but its fields are not read; the swap itself is
                // done by the room, and the event carries no payload.
                RoomManage.getLiveRoom().ExchangeBlackWhite();
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_EXCHANGE_BLACK_WHITE);
            }
            break;
        default:
            {
                // Unknown types are only logged; they still reach the isMingju forwarding below.
                Log.Info("TSDKLiveProcess unhandle type" + type);
            }
            break;

        }
        // In isMingju mode every frame, handled or not, is passed on with its type and stream.
        // Cases that stopped at the isMingju check leave the stream unread, while cases that
        // deserialize first, such as skip, give-up, results and time sync, have already consumed
        // it.
        if (SingletonBase<GuessData>.instance.isMingju) {
            SimulateSetPiece.Instance.receiveFromServer(type,stream);
        }
    }
    /// <summary>
    /// Applies one undo: OnRetractConfirm is called for the response's uid with true. When dispatch
    /// is set, an UnDoSetPieceResponse is built and sent as MTID_SC_UNDO_SET_PIECE_OTHER. uid is
    /// read with .Value and must be set in that path.
    /// </summary>
    static void onUndoSetPieceResponse(proto.UndoSetPieceResponse reponse, bool dispatch)
    {
        sellalia.RoomManage.getLiveRoom().OnRetractConfirm(Common.Value(reponse.uid), true);
        if (dispatch == true)
        {
            UnDoSetPieceResponse m = new UnDoSetPieceResponse();
            m.ErrorCode = reponse.error_code;
            m.Uid = (int)reponse.uid.Value;
            m.RoomNo = Common.Value(reponse.room_no);
            m.Undoer = (int)Common.Value(reponse.undoer);
            m.Step = Common.Value(reponse.step);
            m.FromSource = Common.Value(reponse.from_source);
            m.NextMove = Common.Value(reponse.next_move);

            TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER, m);

        }
    }
    /// <summary>
    /// Handles the real-time voice messages needed when entering a room; bytes[index..index+count)
    /// must hold one protobuf body. Only two types are handled and anything else is ignored
    /// silently, with no log and no event.
    /// </summary>
    public static void LiveProcessRealTimeVoiceEnterRoom(int typeInt, byte[] bytes, int index, int count)
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes, index, count);
        sellalia.MsgTypeID typeId = (sellalia.MsgTypeID)typeInt;
        switch (typeId)
        {
            case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE:
                {
                    var res = ProtoBuf.Serializer.Deserialize<proto.RVModeNotifyOpenStateResponse>(stream);
                    // A voice-room data request is dispatched only when voice mode is reported
                    // open; a closed state does nothing here.
                    if (res.is_opened)
                     TSDKService.dispatcher.Dispatch(RenviNor.UnityToTSDK.CS_LOUTSMSG_VOICEROOMDATA);
                    break;
                }
            case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_CHESSBOOK:
                {
                    // Unlike LiveProcessRealTimeVoice, this path loads no pieces from the chess
                    // book; it only runs the matching goto-round event when the mode is open.
                    var res = ProtoBuf.Serializer.Deserialize<proto.RVModeGameDataExplainChessbookResponse>(stream);
                    if (res.is_opened)
                    {
                        // When explanation is open, the explaining goto event runs; otherwise the
                        // not-explaining one runs.
                        if (res.is_explain_opened)
                        {
                            sellalia.RoomManage.getLiveRoom().Viewer_RVModeDoExplainingGotoRoundEvent();
                        }
                        else
                        {
                            sellalia.RoomManage.getLiveRoom().Viewer_RVModeDoNotExplainGotoRoundEvent();
                        }
                    }
                    break;
                }
        }
    }
    /// <summary>
    /// Convenience overload that treats the whole array as a single message.
    /// </summary>
    public static void LiveProcessRealTimeVoice(int typeInt, byte[] bytes)
    {
        LiveProcessRealTimeVoice(typeInt, bytes, 0, bytes.Length);
    }
    /// <summary>
    /// Applies a real-time voice (RV mode) message to the live room, then dispatches
    /// OnLiveRealTimeVoiceEvent with the type id for every type except the two set-piece
    /// notifications, which return before the dispatch.
    /// </summary>
    public static void LiveProcessRealTimeVoice(int typeInt, byte[] bytes, int index, int count)
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes, index, count);
        sellalia.MsgTypeID typeId = (sellalia.MsgTypeID)typeInt;
        switch(typeId)
        {
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.RVModeNotifyOpenStateResponse>(stream);
                // Opening sets the RV-mode flag and, if the message carries a round, moves the
                // non-explain navigation to it. Closing clears both the open flag and the explain
                // flag, so explanation never stays on after the mode closes.
                if (res.is_opened)
                {
                    sellalia.RoomManage.getLiveRoom().SetRVModeOpenStatus(true);
                    if (res.roundSpecified)
                    {
                        sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeNotExplainNaviRound((int)res.round);
                    }
                }
                else
                {
                    sellalia.RoomManage.getLiveRoom().SetRVModeOpenStatus(false);
                    sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeExplainOpenStatus(false);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINSTATE:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.RVModeNotifyExplainStateResponse>(stream);
                // The order brackets the remote explain try with the flag: it is set before the
                // explain begins and cleared only after it ends, so both calls run while explain
                // status is on.
                if (res.is_explain_opened)
                {
                    sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeExplainOpenStatus(true);
                    sellalia.RoomManage.getLiveRoom().Viewer_RVModeBeginExplainTryRemote((int)res.round);
                }
                else
                {
                    sellalia.RoomManage.getLiveRoom().Viewer_RVModeEndExplainTryRemote((int)res.round);
                    sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeExplainOpenStatus(false);
                }
            }

            break;
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINING_GOTOROUND:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.GotoRoundResponse>(stream);
                // The explain navigation round is stored first and the goto event fired second, so
                // the event runs with the new round already set.
                sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeExplainNaviRound((int)res.round);
                sellalia.RoomManage.getLiveRoom().Viewer_RVModeDoExplainingGotoRoundEvent();
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_NOTEXPLAIN_GOTOROUND:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.GotoRoundResponse>(stream);
                // Same order as the explaining case, but for the non-explain navigation round and
                // event.
                sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeNotExplainNaviRound((int)res.round);
                sellalia.RoomManage.getLiveRoom().Viewer_RVModeDoNotExplainGotoRoundEvent();
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_NOTIFY_SPEAKSTATE:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.NotifySpeakStateResponse>(stream);
                // Speaking state is always updated; the voice room name is replaced only when
                // speaking starts and is left as it was when speaking stops.
                sellalia.RoomManage.getLiveRoom().gameInfo().setSpeaking(res.is_speaking);
                if(res.is_speaking)
                {
                    sellalia.RoomManage.getLiveRoom().VoiceRoomName = res.voice_room_name;
                }
            }
            break;
        // Both set-piece notifications return at once: nothing is deserialized and no
        // OnLiveRealTimeVoiceEvent is sent for them.
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_NOTIFY_SETPIECE:
            return;
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_GAMEDATA_EXPLIAN_SET_PIECE:
            return;
        case sellalia.MsgTypeID.MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_CHESSBOOK:
            {
                var res = ProtoBuf.Serializer.Deserialize<proto.RVModeGameDataExplainChessbookResponse>(stream);
                // Pieces are loaded only when both the mode and the explanation are open. The
                // explain start round is then set only if the message specifies it.
                if(res.is_opened && res.is_explain_opened)
                {
                    sellalia.RoomManage.getLiveRoom().RVModeSetPieceFromProto(res.set_piece);
                    if(res.explain_start_roundSpecified)
                    {
                        sellalia.RoomManage.getLiveRoom().Viewer_SetRVModeExplainStartRound(res.explain_start_round.Value);
                    }
                }
            }
            break;
        default:
            // An unknown type is logged as an error but still falls through to the event dispatch
            // below.
            UnityEngine.Debug.LogError("LiveProcessRealTimeVoice. Invalid type:" + typeId);
            break;
        }

        // Listeners receive only the type id, so they must read any changed data from the live
        // room.
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnLiveRealTimeVoiceEvent, typeId);
    }


    /// <summary>
    /// Counterpart of OperateFrame used by LiveProcess. It makes the same room and board changes
    /// for most message types, without the SET_PIECE log line and the general notice case. It sends
    /// no dispatcher events, so its dispatch flag has no effect beyond building response objects
    /// locally.
    /// </summary>
    private static void LiveOperateFrame(int type, byte[] bytes, bool dispatch = false)
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream(bytes);
        sellalia.MsgTypeID typeId = (sellalia.MsgTypeID)type;
        switch(typeId)
        {
        case sellalia.MsgTypeID.MTID_LR_CREATE_RELAYGAME:
            {
                proto.CreateGameResponse res = ProtoBuf.Serializer.Deserialize<proto.CreateGameResponse>(stream);
                
                PlayerInfo black = new PlayerInfo();
                PlayerInfo white = new PlayerInfo();
                GameRule gameRule = new GameRule();
                // Same mapping as in OperateFrame: missing ids become 0, and the nested player
                // messages must be present.
                black._id = res.black_id ?? 0;
                black._username = res.black_player.username;
                black._nickname = res.black_player.nickname;
                black._grade = (Grade)res.black_player.grade;
                black._country = (CountryCode)res.black_player.country;
                black._clubId = res.black_player.club_id;
                black._avatar = res.black_player.avatar;
                black._occupation = res.black_player.occupation;
                black._avatar_md5 = res.black_player.avatar_md5;
                
                white._id = res.white_id ?? 0;
                white._username = res.white_player.username;
                white._nickname = res.white_player.nickname;
                white._grade = (Grade)res.white_player.grade;
                white._country = (CountryCode)res.white_player.country;
                white._clubId = res.white_player.club_id;
                white._avatar = res.white_player.avatar;
                white._occupation = res.white_player.occupation;
                white._avatar_md5 = res.white_player.avatar_md5;
                
                gameRule._boardSize = (BoardSize)res.game_rule.boardsize.Value;
                gameRule._handicap = (res.game_rule.handicap) ?? 0;
                // The same komi rule as in OperateFrame: handicap 0 with komi 0 becomes 650, and
                // an unset field sends the lookup to the else branch.
                if(res.game_rule.handicap == 0 && res.game_rule.komi == 0)
                {
                    gameRule._komi = 650;
                }
                else
                {
                    gameRule._komi = (res.game_rule.komiSpecified) ? res.game_rule.komi.Value : 0;
                }
                gameRule._playerAssign = (StoneColor)res.game_rule.player_assign.Value;
                gameRule._totalTime = (res.game_rule.total_timeSpecified) ? res.game_rule.total_time.Value : 0;
                gameRule._countdownTime = (res.game_rule.countdown_timeSpecified) ? res.game_rule.countdown_time.Value : 0;
                gameRule._countdownCount = (res.game_rule.countdown_countSpecified) ? res.game_rule.countdown_count.Value : 0;
                gameRule._chineseRule = res.game_rule.chinese_ruleSpecified && res.game_rule.chinese_rule.Value;
                gameRule._allowRetract = res.game_rule.allow_retractSpecified && res.game_rule.allow_retract.Value;
                gameRule._allowJudgeSituation = res.game_rule.allow_judge_situationSpecified && res.game_rule.allow_judge_situation.Value;
                gameRule._betAmount = (res.game_rule.bet_amountSpecified) ? res.game_rule.bet_amount.Value : 0;
                gameRule._autoGuessFirst = res.game_rule.auto_guess_firstSpecified && res.game_rule.auto_guess_first.Value;
                gameRule._allowDraw = res.game_rule.allow_drawSpecified && res.game_rule.allow_draw.Value;
                gameRule._aiLevel = res.game_rule.ailevelSpecified ? res.game_rule.ailevel.Value : 0;
                gameRule._aiGameTag = 0;
                gameRule._allowRetractCount = 0;
                gameRule._allowDrawCount = 0;
                gameRule._invalidRound = 10;
                gameRule._gameType = (GameType)res.game_rule.game_type.Value;
                // The new game is started in the room but, unlike OperateFrame, no new-game event
                // follows.
                sellalia.RoomManage.getLiveRoom().BeginGame(black,white,gameRule,Common.Value(res.game_no));
                TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_CS_LIVE_ROOM_NEW_GAME);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_PIECE:
            {

				// As in OperateFrame, this break leaves the switch and the stream is forwarded
				// unread below.
				if (SingletonBase<GuessData>.instance.isMingju) {
					break;
				}

                proto.SetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SetPieceResponse>(stream);
                // The move is applied without the log line and without the MTID_RL_SET_PIECE event
                // that OperateFrame sends.
                sellalia.RoomManage.getLiveRoom().SetPieceRemote(Common.Value(res.set_piece), Common.Value(res.uid), Common.Value(res.from_source), Common.Value(res.cut_to_round));
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_OTHER:
            {
				if(SingletonBase<GuessData>.instance.isMingju)
					break;
                proto.SetSequencePieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SetSequencePieceResponse>(stream);
                // Same batch rule as OperateFrame: only error_code 0 applies the moves, in list
                // order, with from_source false and cut_to_round 0.
                if(res.error_code == 0)
                {
                    int count = res.sequence_piece.Count;
                    for(int i = 0; i < count; ++i)
                    {
                        sellalia.RoomManage.getLiveRoom().SetPieceRemote(res.sequence_piece[i], res.uid,false,0);
                    }
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE:
        case sellalia.MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER:
            {
                // This case reads the message after the isMingju check.
				if(SingletonBase<GuessData>.instance.isMingju)
					break;
                proto.UndoSetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.UndoSetPieceResponse>(stream);
                // Here the undo is confirmed once regardless of room type, unlike OperateFrame,
                // which applies it twice outside a GM living room.
                sellalia.RoomManage.getLiveRoom().OnRetractConfirm(Common.Value(res.uid), true);
                if (dispatch == true)
                {
                    UnDoSetPieceResponse m = new UnDoSetPieceResponse();
                    m.ErrorCode = res.error_code;
                    m.Uid = (int)res.uid.Value;
                    m.RoomNo = Common.Value(res.room_no);
                    // undoer is read with .Value here, where onUndoSetPieceResponse uses
                    // Common.Value for the same field.
                    m.Undoer = (int)res.undoer.Value;
                    m.Step = Common.Value(res.step);
                    m.FromSource = Common.Value(res.from_source);
                    m.NextMove = Common.Value(res.next_move);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SKIP_SET_PIECE:
            {
                proto.SkipSetPieceResponse res = ProtoBuf.Serializer.Deserialize<proto.SkipSetPieceResponse>(stream);
                // The skip is applied to the room whether or not isMingju is set.
                sellalia.RoomManage.getLiveRoom().onSkipRound(Common.Value(res.uid));
                if(dispatch == true)
                {
                    SkipRoundResponse m = new SkipRoundResponse();
                    m.ErrorCode = res.error_code;
                    m.Uid = (int)res.uid.Value;
                    m.RoomNo = Common.Value(res.room_no);
                    m.FromSource = Common.Value(res.from_source);
                    m.NextMove = Common.Value(res.next_move);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ADD_COMMENT:
            {
                if(SingletonBase<GuessData>.instance.isMingju)
                    break;
                proto.AddCommentResponse res = ProtoBuf.Serializer.Deserialize<proto.AddCommentResponse>(stream);
                // Comment handling matches OperateFrame, but no LiveView branch refresh follows.
                int round = (res.roundSpecified)?(res.round.Value):0;
                sellalia.SP_RichComment comment = new sellalia.SP_RichComment();
                if (res.rich_comment != null)
                {
                    comment.fromProto(res.rich_comment);
                }
                sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN).AddCommentEx(res.comment, comment, (sellalia.SetPieceType)res.set_piece_type.Value, round);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ADD_REF_BRANCH:
            {
                proto.AddRefBranchResponse res = ProtoBuf.Serializer.Deserialize<proto.AddRefBranchResponse>(stream);
                // Branch types 1 and 2 are added as in OperateFrame, with no view refresh.
                if ((res.branch_type) == 1)
                {
                    int round = (res.set_piece_branch.start_roundSpecified) ? (res.set_piece_branch.start_round.Value) : 0;
                    sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
                    branch.fromProto(res);
                    sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                    chessData.AddBranch(round, ref branch, 1, 0);
                } else if ((res.branch_type) == 2) {
                    int round = (res.set_piece_branch.start_roundSpecified) ? (res.set_piece_branch.start_round.Value) : 0;
                    int branchNum = (res.branch_numSpecified) ? (res.branch_num.Value) : 0;
                    sellalia.SetPieceBranch branch = new sellalia.SetPieceBranch();
                    branch.fromProto(res);
                    sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                    chessData.AddBranch(round, ref branch, 2, branchNum);
                }
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_DEL_REF_BRANCH:
            {
                proto.DelRefBranchResponse res = ProtoBuf.Serializer.Deserialize<proto.DelRefBranchResponse>(stream);
                int round = (res.branch_roundSpecified) ? (res.branch_round.Value) : 0;
                int index = (res.branch_indexSpecified) ? (res.branch_index.Value) : 0;
                sellalia.ChessData chessData = sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN);
                // The branch is removed with the same fixed third argument 1, and no event is
                // sent.
                chessData.DeleteBranch(round, index, 1);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_GIVE_UP:
            {
                proto.GiveUpResponse res = ProtoBuf.Serializer.Deserialize<proto.GiveUpResponse>(stream);
                // The resigning player's opponent is the winner, and -1 points marks the result as
                // having no margin.
                sellalia.StoneColor winner = sellalia.RoomManage.getLiveRoom().gameInfo().GetPlayerColor(sellalia.RoomManage.getLiveRoom().gameInfo().GetOppositeId(Common.Value(res.uid)));
                long finderUid = sellalia.RoomManage.getLiveRoom().gameInfo().GetOppositeId(Common.Value(res.uid));
                int points = -1;
                sellalia.RoomManage.getLiveRoom().onGameResult(winner, points);
                
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)winner;
                m.Points = points;
                m.FromSource = false;
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT:
        case sellalia.MsgTypeID.MTID_SC_SET_LIVE_RESULT_OTHER:
            {
                proto.SetLiveResultResponse res = ProtoBuf.Serializer.Deserialize<proto.SetLiveResultResponse>(stream);
                // The server's stated winner and points are applied to the room.
                sellalia.RoomManage.getLiveRoom().onGameResult((sellalia.StoneColor)res.winner.Value, Common.Value(res.points));
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = Common.Value(res.winner);
                m.Points = Common.Value(res.points);
                m.FromSource = Common.Value(res.from_source);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_SYNC_GAME_TIME:
            {
                proto.SyncGameResponse res = ProtoBuf.Serializer.Deserialize<proto.SyncGameResponse>(stream);
                // Clock sync is identical to OperateFrame, with the local tick count taken at
                // receipt.
                sellalia.StoneColor color = sellalia.RoomManage.getLiveRoom().gameInfo().GetPlayerColor(Common.Value(res.uid));
                sellalia.RoomManage.getLiveRoom().gameInfo().SetNextMove(color, Common.Value(res.game_time_left), Common.Value(res.countdown_time_left), Common.Value(res.countdown_left), sellalia.TimeUtil.GetTickCount());
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_CALCULATE:
            {
                proto.CalculateResponse res = ProtoBuf.Serializer.Deserialize<proto.CalculateResponse>(stream);
                sellalia.StoneColor game_winner = sellalia.StoneColor.SC_NONE;
                int game_points = -1;
                // Nullable comparisons: a missing count on either side leaves SC_NONE with -1, as
                // do equal counts.
                if(res.black_points > res.white_points)
                {
                    game_winner = sellalia.StoneColor.SC_BLACK;
                    game_points = Common.Value(res.black_points) - Common.Value(res.white_points);
                }
                else if(res.black_points < res.white_points)
                {
                    game_winner = sellalia.StoneColor.SC_WHITE;
                    game_points = Common.Value(res.white_points) - Common.Value(res.black_points);
                }
                sellalia.RoomManage.getLiveRoom().onGameResult(game_winner, game_points);
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)game_winner;
                m.Points    = (int)game_points;
                m.FromSource = false;
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_DRAW:
            {
                proto.DrawResponse res = ProtoBuf.Serializer.Deserialize<proto.DrawResponse>(stream);
                // A draw ends the game with SC_NONE and -1 points.
                sellalia.StoneColor game_winner = sellalia.StoneColor.SC_NONE;
                int game_points = -1;
                sellalia.RoomManage.getLiveRoom().onGameResult(game_winner, game_points);
                LiveResultResponse m = new LiveResultResponse();
                m.ErrorCode = res.error_code;
                m.Uid = (int)res.uid.Value;
                m.RoomNo = Common.Value(res.room_no);
                m.Winner = (int)game_winner;
                m.Points    = (int)game_points;
                m.FromSource = false;
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION:
            {
                proto.RoomPlayerOfflineNotification res_msg = ProtoBuf.Serializer.Deserialize<proto.RoomPlayerOfflineNotification>(stream);
                // Presence changes reach the room, but no listener is notified from this path.
                sellalia.RoomManage.getLiveRoom().OnOffline(res_msg.player_id);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION:
            {
                proto.RoomPlayerOnlineNotification res_msg = ProtoBuf.Serializer.Deserialize<proto.RoomPlayerOnlineNotification>(stream);
                sellalia.RoomManage.getLiveRoom().OnOnline(res_msg.player_id);
            }
            break;
        case sellalia.MsgTypeID.MTID_SC_EXCHANGE_BLACK_WHITE:
            {
                proto.ExchangeBlackWhiteResponse msg = ProtoBuf.Serializer.Deserialize<proto.ExchangeBlackWhiteResponse>(stream);
                // The colours are swapped in the room without a following event.
                RoomManage.getLiveRoom().ExchangeBlackWhite();
            }
            break;
        default:
            {
                Log.Info("TSDKLiveProcess unhandle type" + type);
            }
            break;
            
        }
        if (SingletonBase<GuessData>.instance.isMingju) {
            // The extra true argument is the only difference from OperateFrame's forwarding call.
            SimulateSetPiece.Instance.receiveFromServer(type,stream,true);
        }
    }
    /// <summary>
    /// Replays a broadcast package into the live room for the live scene. The room is reset only
    /// when neither a current round nor a start sequence has been recorded yet. Every fragment is
    /// then applied through LiveOperateFrame with dispatch false, and the show key and sequence
    /// counters are stored.
    /// </summary>
    public static void LiveProcess(RenviNor.T2UMsgBroadcastDataPara msg)
    {
        LiveInfo.IsNewGameRound = false;
        // Both counters at or below zero means no package has been applied yet, so InitRoom starts
        // from an empty room before the first fragment.
        if (LiveInfo.iCurRound <= 0 && LiveInfo.IStartSeq <= 0) {
            sellalia.RoomManage.getLiveRoom().InitRoom();
        }
        
            // One NetMessage is refilled by extractFromBytes for each fragment; its type and raw
            // proto are read right after the refill, before the next fragment replaces them.
            NetMessage data = new NetMessage();
            // Fragments are applied in array order, and only the first iShowFragmentNum entries
            // are read.
            for (int i = 0; i < msg.iShowFragmentNum; i++) {
                data.extractFromBytes(msg.astShowFragment[i].szFragment, (int)msg.astShowFragment[i].nFragmentLen);
                LiveOperateFrame(data.msgTypeID(), data.rawProto(), false);
            }
        
        // IStartSeq is first set to this package's start sequence; only a final package moves it
        // past the last sequence below.
        LiveInfo.IStartSeq = msg.iStartSeq;
        LiveInfo.IGameID = msg.stShowKey.iGameID;
        LiveInfo.IShowID = msg.stShowKey.iShowID;
        LiveInfo.IShowType = msg.stShowKey.iShowType;
        Log.Info(" msg.iResultID" + msg.iResultID);
        Log.Info(" TSDKLiveProcess LiveProcess OnTSDKBroadcastData SplitPkg: " + msg.iIsSplitPkg);
        // iIsSplitPkg 0 marks the last package of a broadcast: the live scene is created and the
        // sequence moves on to iLastSeq + 1. Example: iLastSeq 41 sets IStartSeq to 42. The
        // current round is also taken from the package.
        if(msg.iIsSplitPkg==0)
        {
            Log.Info(" TSDKLiveProcess LiveProcess OnTSDKBroadcastData SplitPkg == 0");
            SceneManager.Instance.CreatScene("ScenePrefab/LiveScene");
            LiveInfo.IStartSeq = (int)(msg.iLastSeq + 1);
            LiveInfo.iCurRound = (int)msg.iCurRound;
        }
    }
    /// <summary>
    /// Applies a broadcast package through OperateFrame with dispatch false. Room reset, fragment
    /// loop and sequence handling follow the same rules as LiveProcess, but the show key is not
    /// stored. On the final package, OnTSDKBroadcastData is dispatched with the message instead of
    /// a scene being created.
    /// </summary>
    public static void Process(RenviNor.T2UMsgBroadcastDataPara msg)
    {
        LiveInfo.IsNewGameRound = false;
        if (LiveInfo.iCurRound <= 0 && LiveInfo.IStartSeq <= 0) {
            sellalia.RoomManage.getLiveRoom().InitRoom();
        }
        
        NetMessage data = new NetMessage();
        for (int i = 0; i < msg.iShowFragmentNum; i++) {
            data.extractFromBytes(msg.astShowFragment[i].szFragment, (int)msg.astShowFragment[i].nFragmentLen);
            OperateFrame(data.msgTypeID(), data.rawProto(), false);
        }
        
        LiveInfo.IStartSeq = msg.iStartSeq;
        
        Log.Info(" TSDKLiveProcess OnTSDKBroadcastData SplitPkg: " + msg.iIsSplitPkg);
        if (msg.iIsSplitPkg == 0) {
            Log.Info(" TSDKLiveProcess OnTSDKBroadcastData SplitPkg == 0");
            // The dispatch happens before IStartSeq and iCurRound are moved to the package's final
            // values, so its listeners still see this package's start sequence.
            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKBroadcastData, msg);
            LiveInfo.IStartSeq = (int)(msg.iLastSeq + 1);
			LiveInfo.iCurRound = (int)msg.iCurRound;
        }
    }
    /// <summary>
    /// Applies a notification of new live frames with dispatch true, so skip and undo events are
    /// sent. The round counter and next sequence are advanced locally instead of being taken from
    /// the message.
    /// </summary>
    public static void Process(RenviNor.T2UMsgNotifyBroadcastDataPara msg)
    {
        // Marks these frames as new live play, as opposed to the catch-up packages handled by the
        // other overloads, which clear this flag.
        LiveInfo.IsNewGameRound = true;
        NetMessage data = new NetMessage();
        for (int i = 0; i < msg.iShowFragmentNum; i++) {
            data.extractFromBytes(msg.astShowFragment[i].szFragment, (int)msg.astShowFragment[i].nFragmentLen);
            // Messages of type 20032 increase iCurRound by one before the frame itself is handled,
            // so the frame's handlers see the updated count.
            if (data.msgTypeID() == 20032) {
                LiveInfo.iCurRound++;
            }
            OperateFrame(data.msgTypeID(), data.rawProto(), true);
        }
        // The next expected sequence is the start plus the number of fragments. Example: iStartSeq
        // 100 with 3 fragments gives 103.
        LiveInfo.IStartSeq = (int)(msg.iStartSeq + msg.iShowFragmentNum);
    }
    /// <summary>
    /// Handles a single transparent message with dispatch true. No room reset and no sequence or
    /// round bookkeeping is done.
    /// </summary>
    public static void Process(RenviNor.T2UMsgNotifyTransparentData msg)
    {
        NetMessage data = new NetMessage();
        data.extractFromBytes(msg.szTransparentData, (int)msg.nTransparentDataLen);
        OperateFrame(data.msgTypeID(), data.rawProto(), true);
    }
}
