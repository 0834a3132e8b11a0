using System;

/// <summary>
/// The record fetch answer: result, decoded error text and the fetch flags it answers.
/// </summary>
public class T2UMsgFetchPlayerChessRsp
{
    public int iResultID;
    public Int16 nDescLen;
    public string szDesc;
    public uint iFetchType;
}
