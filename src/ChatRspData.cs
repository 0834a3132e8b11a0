/// <summary>
/// A chat message of a game room as the views show it: sender, target, kind (1 text, 2 face,
/// 3 quick talk), the decoded text and nickname, and where it was said.
/// </summary>
public class ChatRspData
{
    public int iSrcPlayerId;
    public int iDstPlayerId;
    public int nType;
    public string messageBody = string.Empty;
    public string nickName = string.Empty;
    public int nMsgLength;
    public int nNickLen;
    public int nRoomID;
    public int nTableID;
    public int nTalkID;
}
