/// <summary>
/// A counting (scoring) notice as the game view shows it: message kind, time left, points,
/// komi and captures of each side, and whether the local player asked for it.
/// </summary>
public struct CountRspParam
{
    public int nResultId;
    public short nMsgType;
    public short nMsgSubType;
    public int iWaitTimeOut;
    public float fBlackPoints;
    public float fWhitePoints;
    public float fKomi;
    public short nBlackCaptureNum;
    public short nWhiteCaptureNum;
    public bool bMySend;
}
