/*
 * Defines the payload types passed along with game events, one shape per kind of message: stone
 * placement, game results, draw and retract replies, counting, chat, errors, GM call replies and
 * room rules. Most are structs, so each holder gets its own copy; playerWinLoseData, CallPlayerRsp
 * and MakeRule are classes and are shared by reference.
 */
using sellalia;
using UnityEngine;

public struct MsgSNSShare {
    public int nShareType;
    public string strShareFileName;

    public MsgSNSShare(int type ,string filename){
        nShareType = type;
        strShareFileName = filename;
    }
}

public struct PutStone {
	public int x;
	public int y;
	public int color;
	public long playerId;
    public PutStoneViewType bRefreshType;

    /// <summary>
    /// refreshType defaults to SELF_LOCAL, so callers that omit it get that view type.
    /// </summary>
    public PutStone(int x,int y,int color, long uid, PutStoneViewType refreshType = PutStoneViewType.SELF_LOCAL){
		this.x = x;
		this.y = y;
        this.color = color;
        this.playerId = uid;
        bRefreshType = refreshType;
    }
}

public struct PutStoneSoMsg {
    public int x;
    public int y;
    public int color;
    public long playerId;
    public int  iSeatID;
    public PutStoneViewType bRefreshType;
    public sellalia.GameTime gameTime;

    /// <summary>
    /// Same data as PutStone plus the seat ID and a sellalia.GameTime value; refreshType again
    /// defaults to SELF_LOCAL.
    /// </summary>
    public PutStoneSoMsg(int x,int y,int color, long uid,int iSeatID, sellalia.GameTime time, PutStoneViewType refreshType = PutStoneViewType.SELF_LOCAL){
        this.x = x;
        this.y = y;
        this.color = color;
        this.playerId = uid; 
        bRefreshType = refreshType;   
        this.gameTime = time;
        this.iSeatID = iSeatID;
    }
}

public struct GameResult {
	public int index;
	public int color;
	public int winner;
	public float points;
	public int reason;
    public int adminJudge;
    /// <summary>
    /// Per-player win/loss data; the constructor stores the array reference it is given, not a
    /// copy.
    /// </summary>
    public playerWinLoseData[] playerWinLoseData;

    public GameResult(int index,int color,int winner,float points,int reason,int adminJudge,playerWinLoseData[] playerWinLoseData){
		this.index = index;
		this.color = color;
		this.winner = winner;
		this.points = points;
		this.reason = reason;
        this.playerWinLoseData = playerWinLoseData;
        this.adminJudge = adminJudge;
    }
}

public class playerWinLoseData {
    /// <summary>
    /// Fields come in Delta and Cur pairs for the same three quantities.
    /// </summary>
    public int iDeltaQiLi;
    public int iCurQiLi;
    public long llDeltaMoney;
    public long llCurMoney;
    public int nDeltaDan;
    public int nCurDan;
    
}

public struct DrawReplay {
    public bool bMySend;
    public int msgType;
    public int iWaitTimeOut;

    /// <summary>
    /// DrawReplay and RetractReplay have identical fields, so only the struct type tells a handler
    /// which reply it holds.
    /// </summary>
    public DrawReplay(bool bMySend, int msgType, int iWaitTimeOut){
        this.bMySend = bMySend;
        this.msgType = msgType;
        this.iWaitTimeOut = iWaitTimeOut;
    }
}

public struct RetractReplay {
    public bool bMySend;
    public int msgType;
    public int iWaitTimeOut;

    public RetractReplay(bool bMySend, int msgType, int iWaitTimeOut){
        this.bMySend = bMySend;
        this.msgType = msgType;
        this.iWaitTimeOut = iWaitTimeOut;
    }
}

public struct CountParam {
    public int nMsgType;
    public int nMsgSubType;

    /// <summary>
    /// msgSubType defaults to 1 when omitted.
    /// </summary>
    public CountParam(int msgType, int msgSubType = 1){
        this.nMsgType = msgType;
        this.nMsgSubType = msgSubType;
    }
}

public struct ChatReqData {
    public short nType;
    public short nTalkID;
    public string messageBody;
    public int m_Player;

    public ChatReqData(short nType, short nTalkID, string messageBody, int m_Player){
        this.nType = nType;
        this.nTalkID = nTalkID;
        this.messageBody = messageBody;
        this.m_Player = m_Player;
    }
}
public struct ErrorCodeInfo {
    public int iErrorCode;
    public string param;

    public ErrorCodeInfo(int code, string msg){
        this.iErrorCode = code;
        this.param = msg;
    }
}

public class CallPlayerRsp
{
    public short shMessageType;
    public string szMessage;

    public CallPlayerRsp(short shMessageType, string szMessage){
        this.shMessageType = shMessageType;
        this.szMessage = szMessage;
    }
    /// <summary>
    /// Leaves shMessageType at 0 and szMessage null.
    /// </summary>
    public CallPlayerRsp(){
    }
}

public class MakeRule
{
	/// <summary>
	/// Has no constructor, so every field starts at zero until it is set individually.
	/// </summary>
	public short msgType;
	public float Komi;
	public short BasicSecond;
	public short ByoyomiSecone;
	public short HandicapNum;
	public short AllowOverTimes;
	public short BoardSize;
	public int BlackSeatid;
}
