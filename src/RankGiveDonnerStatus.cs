using System;
using System.Collections.Generic;

/// <summary>
/// The gift (champagne) state of a page of ranked players: for each uin the value given.
/// </summary>
public class RankGiveDonnerStatus
{
    public List<RenviNor.TDonnerInfo> listRankDonnerInfo = new List<RenviNor.TDonnerInfo>();

    public RankGiveDonnerStatus(RenviNor.T2UMsgGiveDonnerPara status)
    {
        int count = status.astDonnerInfo == null ? 0 : Math.Max(0, Math.Min(status.iNodeNum, status.astDonnerInfo.Length));
        for (int i = 0; i < count; i++)
        {
            listRankDonnerInfo.Add(status.astDonnerInfo[i]);
        }
    }
}
