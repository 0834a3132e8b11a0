/// <summary>
/// A message to post in a broadcast's chat: the show, the sender (uin, nick, album, account and
/// client type), the kind (3 voice, 4 reference branch), the talk id, the message bytes, and the
/// show's four reserved values.
/// </summary>
public class StBroadcastReqData
{
    public int iShowType;
    public int iShowID;
    public uint dwUin;
    public string szNick;
    public string szAlbum;
    public int iType;
    public int iTalkID;
    public byte[] szMsg;
    public int iAccountType;
    public int iClientType;
    public int iReserve1;
    public int iReserve2;
    public int iReserve3;
    public int iReserve4;

    public StBroadcastReqData(int showType, int showID, uint uin, string nick, string album, int type, int talkID, byte[] msg, int accountType, int clientType, int reserve1, int reserve2, int reserve3, int reserve4)
    {
        iShowType = showType;
        iShowID = showID;
        dwUin = uin;
        szNick = nick;
        szAlbum = album;
        iType = type;
        iTalkID = talkID;
        szMsg = msg;
        iAccountType = accountType;
        iClientType = clientType;
        iReserve1 = reserve1;
        iReserve2 = reserve2;
        iReserve3 = reserve3;
        iReserve4 = reserve4;
    }
}
