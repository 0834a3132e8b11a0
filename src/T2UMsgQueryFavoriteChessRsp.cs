using System;

/// <summary>
/// The favourites page answer for the chess book list (the records themselves go to
/// ChessBookManage); szDesc is the decoded error text.
/// </summary>
public class T2UMsgQueryFavoriteChessRsp
{
    public int iResultID;
    public Int16 nDescLen;
    public string szDesc;
    public uint dwFetchType;
}
