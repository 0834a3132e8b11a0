using System;

/// <summary>
/// The remove-favourite answer for the chess book list; szDesc is the decoded error text.
/// </summary>
public class T2UMsgCancelFavoriteChessRsp
{
    public int iResultID;
    public Int16 nDescLen;
    public string szDesc;
}
