/// <summary>
/// The live-list answer for the broadcast view (the shows go to GameTelecastManager). A struct:
/// the view makes a default one with iResultID 0 when it shows the stored list.
/// </summary>
public struct T2UMsgBroadcastListRsp
{
    public int iResultID;
    public int iGameID;
    public int iShowTypeNum;
    public int iIsSplitPkg;
}
