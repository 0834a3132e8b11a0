using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// One page of a ranking list, from the relation-chain answer or from the best-rank CGI: the
/// 1-based position of the first entry, the number of entries, the total and the entries.
/// </summary>
public class RankResultData
{
    public short nM_shResultID;
    public int iM_iRankingStart;
    public int iM_iMyRank;
    public int iM_iNodeNum;
    public int iM_iAllFriendsCount;
    public List<RankInfo> lisRankList = new List<RankInfo>();

    public RankResultData(RenviNor.T2UMsgRelationRank o)
    {
        nM_shResultID = o.nM_shResultID;
        iM_iRankingStart = o.iM_iRankingStart;
        iM_iMyRank = o.iM_iMyRank;
        iM_iAllFriendsCount = o.iM_iAllFriendsCount;
        int count = o.astM_stRankInfo == null ? 0 : Math.Max(0, Math.Min(o.iM_iNodeNum, o.astM_stRankInfo.Length));
        for (int i = 0; i < count; i++)
        {
            RenviNor.TRankInfoExt node = o.astM_stRankInfo[i];
            RankInfo info = new RankInfo();
            info.iM_iRankIndex = node.iM_iRankIndex;
            info.dwM_uiUin = node.dwM_uiUin;
            info.iM_iAccountType = node.iM_iAccountType;
            info.iM_iRelationID = node.iM_iRelationID;
            info.iM_iValue = node.iM_iValue;
            info.szM_abOpenID = Decode(node.szM_abOpenID, node.nM_shOpenIDLen);
            info.szM_abNick = Decode(node.szM_abNick, node.nM_shNickLen);
            info.szM_abAlbumURL = Decode(node.szM_abAlbumURL, node.nM_shAlbumURLLen);
            lisRankList.Add(info);
        }
        iM_iNodeNum = lisRankList.Count;
    }

    public RankResultData(RenviNor.MsgCGIBestRank o)
    {
        nM_shResultID = (short)o.result;
        iM_iRankingStart = (int)o.rankstart;
        iM_iAllFriendsCount = o.total;
        iM_iMyRank = o.myrank;
        int index = (int)o.rankstart;
        foreach (RenviNor.MsgCGIBestRank.RankItem item in o.ranklist)
        {
            RankInfo info = new RankInfo();
            info.iM_iRankIndex = index++;
            info.dwM_uiUin = item.uin;
            info.iM_iAccountType = item.accounttype;
            info.iM_iRelationID = item.relationid;
            info.iM_iValue = item.value;
            info.szM_abOpenID = item.openid ?? string.Empty;
            info.szM_abNick = item.nick ?? string.Empty;
            info.szM_abAlbumURL = item.albumurl ?? string.Empty;
            lisRankList.Add(info);
        }
        iM_iNodeNum = lisRankList.Count;
    }

    // A length outside the buffer is clamped to it.
    private static string Decode(byte[] buffer, int length)
    {
        if (buffer == null)
        {
            return string.Empty;
        }
        return Encoding.UTF8.GetString(buffer, 0, Math.Max(0, Math.Min(length, buffer.Length)));
    }
}
