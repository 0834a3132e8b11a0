/// <summary>
/// The show entry answer for the live views: result, the player's status in the show with its
/// tip text, and where the show runs (server, room, round).
/// </summary>
public class T2UMsgFetchShowInfoParaRsp
{
    public int iResultID;
    public int iStatus;
    public int iTipsLen;
    public byte[] szTips;
    public int iSvrID;
    public int iRoomID;
    public int iCurRound;
}
