/*
 * Paces incoming server moves onto the live board. receiveFromServer reads protobuf messages: it
 * queues first-step and second-step sequence moves, caches comments, and counts both the server's
 * move total and the moves that arrived with the enter-room message. The simulate coroutine,
 * started in Awake, takes one queued move at a time through setPiece. setPiece places the move,
 * dispatches a set-piece event and attaches any cached comments for the new view round. reset
 * clears both counters and both caches, and runs when a relay game is created.
 */
using System.Collections.Generic;
using System.IO;
using proto;
using sellalia;
using UnityEngine;
using System.Collections;
using strange.extensions.dispatcher.api;

public class SimulateSetPiece : MonoBehaviour {
    private Queue<int> cacheSetPiecetStack = new Queue<int>();
    private List<AddCommentResponse> cacheCommentList = new List<AddCommentResponse>();
    /// <summary>
    /// Counts the moves that came with the enter-room message; view rounds below this are replayed
    /// without delay.
    /// </summary>
    private int enterRoomFinalHandRound = 0;
    private int serverFinalHandRound = 0;
    private float interval1 = 20;
    /// <summary>
    /// Seconds simulate waits before placing a paced move, chosen by the view round band.
    /// </summary>
    private float interval2 = 0.6f;
    private float interval3 = 0.25f;
    private float interval4 = 2;
    public static SimulateSetPiece Instance;
 
 

	// Use this for initialization
    void Awake() {
        // Each Awake overwrites the static instance, so the latest awakened component is the one
        // reached through it.
        SimulateSetPiece.Instance = this;
        StartCoroutine(this.simulate());
      
    }

    public void reset(){
        enterRoomFinalHandRound = 0;
        serverFinalHandRound = 0;
        cacheSetPiecetStack.Clear();
        cacheCommentList.Clear();

    }

    public  void receiveFromServer(int type, MemoryStream memStream, bool isFromEnterRoomMessage = false) {
        MsgTypeID typeID = (MsgTypeID)type;
        switch (typeID) {
            case MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_FIRSTSTEP_OTHER:
            case MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_SECONDSTEP_OTHER:
                SetSequencePieceResponse msg = ProtoBuf.Serializer.Deserialize<SetSequencePieceResponse> (memStream);
                // Only a response with a zero error_code queues its moves; a nonzero error_code
                // drops the whole batch.
                if (msg.error_code == 0) {
                    for (int i = 0, j = msg.sequence_piece.Count; i < j; i++) {
                        cacheSetPiecetStack.Enqueue (msg.sequence_piece [i]);

                    }
                }
                break;
            case MsgTypeID.MTID_LR_CREATE_RELAYGAME:
                this.reset();
                break;
            case MsgTypeID.MTID_SC_SET_PIECE:
                    // A single move only changes the counters; nothing is queued here.
                    serverFinalHandRound++;
                    if (isFromEnterRoomMessage) {
                        enterRoomFinalHandRound++;
                    }
            break;
            case MsgTypeID.MTID_SC_UNDO_SET_PIECE:
            case MsgTypeID.MTID_SC_UNDO_SET_PIECE_OTHER:
                serverFinalHandRound--;
                if (isFromEnterRoomMessage) {
                    enterRoomFinalHandRound--;
                }
            break;
            case MsgTypeID.MTID_SC_SET_SEQUENCEPIECE_OTHER:
                    SetSequencePieceResponse msg1 = ProtoBuf.Serializer.Deserialize<SetSequencePieceResponse> (memStream);
                    if (msg1.error_code == 0) {
                        // This sequence is only counted, not queued: a three-move sequence raises
                        // serverFinalHandRound by 3.
                        serverFinalHandRound += msg1.sequence_piece.Count;
                        if (isFromEnterRoomMessage) {
                            enterRoomFinalHandRound += msg1.sequence_piece.Count;
                        }
                    }
                    break;
                
                case MsgTypeID.MTID_SC_ADD_COMMENT:
                    AddCommentResponse msg2 = ProtoBuf.Serializer.Deserialize<AddCommentResponse>(memStream);
                    // Comments wait here until setPiece reaches a view round equal to their round.
                    cacheCommentList.Add(msg2);
                    break;
               


        }
    }

    void setPiece(){
        // The count check matters because reset may empty the queue while simulate is still
        // waiting on a delay.
        if (cacheSetPiecetStack.Count>0) {
            sellalia.RoomManage.getLiveRoom().SetPieceRemote(cacheSetPiecetStack.Dequeue(),0,false,0);
            TSDKService.dispatcher.Dispatch(sellalia.MsgTypeID.MTID_RL_SET_PIECE);

            int nowRound = currentFinalRound ();
            // Comments for the round just reached are attached and then removed from the cache, so
            // each is added once. For example, after the board reaches round 5, a cached comment
            // with round 5 is attached.
            List<AddCommentResponse> tmpArr = cacheCommentList.FindAll(o => o.round == nowRound);
            foreach(AddCommentResponse item in  tmpArr){
                int branch;
                // The branch passed on is the comment's own round, or 0 when it has none.
                if (item.roundSpecified) {
                    branch = item.round.Value;
                } else {
                    branch = 0;
                }
                sellalia.SP_RichComment rich = new sellalia.SP_RichComment ();
                if (item.rich_comment != null) {
                    rich.fromProto (item.rich_comment);
                }
                RoomManage.getLiveRoom().GetChessData(ChessboardType.CT_MAIN).AddCommentEx (item.comment, rich, (sellalia.SetPieceType)item.set_piece_type.Value, branch);
                this.cacheCommentList.Remove(item);
            }
            // The branch view is refreshed once per move, and only when at least one comment was
            // attached.
            if (LiveView.Instance != null && tmpArr.Count > 0) {
                LiveView.Instance.AddChessBranch (nowRound);
            }
        }
    }

    int currentFinalRound() {
        return sellalia.RoomManage.getLiveRoom().GetChessData(sellalia.ChessboardType.CT_MAIN).setPieceData().GetLastViewRound();
    }


    IEnumerator simulate(){
        while (true) {
            // Outside the live scene, queued moves stay queued and the loop rechecks every frame.
            if (cacheSetPiecetStack.Count > 0 && SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene") {

                // Moves are placed with no wait while catching up to the enter-room count, at
                // round 0, past round 100, at round 1 with two server moves, or when the server
                // total exceeds 100. For example, entering a room with 40 moves replays view
                // rounds 0 to 39 at once.
                if (currentFinalRound () < enterRoomFinalHandRound ||
                    currentFinalRound () == 0 ||
                    currentFinalRound () > 100 ||
                    (currentFinalRound () == 1 && serverFinalHandRound == 2) || serverFinalHandRound > 100) {
                    //进房前的子数不用等待
                    setPiece ();
                } else if (currentFinalRound () >= 1 && currentFinalRound () <= 30) {
                    // Rounds 1 to 30 are paced at interval2 per move, rounds 31 to 99 at
                    // interval3, and round 100 waits interval4.
                    yield return new WaitForSeconds (interval2);
                    setPiece ();
                } else if (currentFinalRound () >= 31 && currentFinalRound () <= 99) {
                    yield return new WaitForSeconds (interval3);
                    setPiece ();
                } else if (currentFinalRound () == 100) {
                    yield return new WaitForSeconds (interval4);
                    setPiece ();
                } else {
                    // Any other round, such as a negative one, just waits a frame.
                    yield return null;
                }
            }else {
                yield return null;

            }
        }
    }
}
