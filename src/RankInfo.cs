/*
 * Holds one ranking list and merges two kinds of follow-up data into its entries. The AddList
 * overloads wrap a server ranking message in RankResultData and pass its entries, start position
 * and counts to the base list. AddDonnerStatus and AddRelationRankExtInfo then match records to
 * entries by uin through FindByUin and copy gift or privilege fields into them, so they only
 * affect entries already added. DateTransform decodes each privilege blob as three 16-bit
 * most-significant-byte-first header fields followed by a status value of 2, 4 or 8 bytes, and the
 * row view uses the resulting state to pick a badge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class RankList : BaseList<RankInfo>
{
    public RankGiveDonnerStatus m_RankDonnerStatus = null;	//排行榜赠送香槟状态信息

	/// <summary>
	/// Replaced on every AddList call, so it holds only the last parsed message.
	/// </summary>
	public RankResultData data = null;
    public RelationRankExtInfo relationRankExtInfo;

	public RankList()
	{

	}

	
	public void AddList( RenviNor.T2UMsgRelationRank o )
	{
		data = new RankResultData(o);
		// The message's ranking start is 1-based; subtracting 1 gives a 0-based position, clamped
		// to 0. Example: start 16 becomes position 15, and start 0 becomes 0.
		int start = data.iM_iRankingStart - 1;
		if( start < 0 )	start = 0;
		
		
		AddList( data.lisRankList, start, data.iM_iNodeNum, data.iM_iAllFriendsCount );
	}

    public void AddList(RenviNor.MsgCGIBestRank o)
    {
        data = new RankResultData(o);
        int start = (int)o.rankstart;
        // Taken from the parsed data, the same way as the other overload, then clamped to 0 below.
        start = data.iM_iRankingStart - 1; 

        if (start < 0) start = 0;


        AddList(data.lisRankList, start, data.iM_iNodeNum, data.iM_iAllFriendsCount);
    }

    /// <summary>
    /// 增加赠送香槟信息
    /// </summary>
    /// <param name="status"></param>
    public void AddDonnerStatus(RenviNor.T2UMsgGiveDonnerPara status)
    {
        // Replaces the earlier status; an entry keeps the gift fields written by earlier calls
        // unless a new record matches its uin.
        m_RankDonnerStatus = new RankGiveDonnerStatus(status);

        for (int i = 0; i < m_RankDonnerStatus.listRankDonnerInfo.Count; i++)
        {
            // Records whose uin is not in the list are skipped.
            RankInfo info = FindByUin(m_RankDonnerStatus.listRankDonnerInfo[i].dwUin);
            if (info != null)
            {
                info.donnerUin = m_RankDonnerStatus.listRankDonnerInfo[i].dwUin;
                info.donnerValue = m_RankDonnerStatus.listRankDonnerInfo[i].iValue;
            }
        }
    }

    /// <summary>
    /// 增加微信特权信息
    /// </summary>
    /// <param name="ExtInfo"></param>
    public void AddRelationRankExtInfo(RenviNor.T2UMsgRelationRankExtInfo ExtInfo)
    {
        relationRankExtInfo = new RelationRankExtInfo(ExtInfo);

        // Iterates nUserNum records, the same count RelationRankExtInfo copied into
        // astRankExtInfo.
        for (int i = 0; i < relationRankExtInfo.nUserNum; i++)
        {
            RankInfo info = FindByUin(relationRankExtInfo.astRankExtInfo[i].dwUin);
            // Only entries with account type 1 take the client type and privilege state; other
            // entries keep their current values.
            if (info != null && info.iM_iAccountType == 1)
            {
                info.iClientType = relationRankExtInfo.astRankExtInfo[i].iClientType;
                info.privilegeState = DateTransform(relationRankExtInfo.astRankExtInfo[i]);
            }
        }
    }
    /// <summary>
    /// 获得玩家赠送信息
    /// </summary>
    /// <param name="uin"></param>
    /// <returns></returns>
    public RankInfo FindByUin(uint uin)
    {
        // Scans the whole list without stopping, so with duplicate uins the last match is
        // returned, and null when none match.
        RankInfo data = null;

        foreach (RankInfo info in this.m_List)
        {
            if (info.dwM_uiUin == uin)
            {
                data = info;
            }
        }
        return data;
    }

    /// <summary>
    /// 解析微信扩展信息
    /// </summary>
    /// <param name="RankExtInfo"></param>
    /// <returns></returns>
    public static PrivilegeState DateTransform(TRankExtInfo RankExtInfo)
    {
        int index = 0;
        bool IsLittleEndian = System.BitConverter.IsLittleEndian;
        int tagNum = 0;
        int tagType = 0;
        int tagLength = 0;
        Int64 status = 0;

        // Six bytes are needed for the three header fields; shorter blobs give NO.
        if (RankExtInfo.szData.Length < 6)
        {
            return PrivilegeState.NO;
        }

        // Header and value are stored most-significant byte first, so on little-endian hosts each
        // field's bytes are reversed before BitConverter reads them, while the other branch copies
        // them in order.
        if (IsLittleEndian)
        {
            tagNum = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index + 1], RankExtInfo.szData[index] }, 0);
            index += 2;
            tagType = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index + 1], RankExtInfo.szData[index] }, 0);
            index += 2;
            tagLength = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index + 1], RankExtInfo.szData[index] }, 0);
            index += 2;
            // Rejects a declared length that is negative or longer than the bytes left after the
            // six-byte header.
            if (tagLength < 0 || tagLength > RankExtInfo.szData.Length - index)
            {
                Log.Info("Analyse WXExtraPrivilegInfo error, the lenght is: " + tagLength, ModuleType.Selection);
                return PrivilegeState.NO;
            }
            byte[] bytes = new byte[tagLength];
            // Copies the value bytes in reverse order. Example: data 00 01 00 02 00 04 00 00 00 01
            // gives tagNum 1, tagType 2, tagLength 4, reversed bytes 01 00 00 00 and status 1.
            for (int i = 0; i < tagLength; i++)
            {
                bytes[i] = RankExtInfo.szData[index + tagLength - 1 - i];
            }
            // Any length other than 2, 4 or 8 yields status 0 and the value bytes are ignored.
            switch (tagLength)
            {
                case 2:
                    status = System.BitConverter.ToInt16(bytes, 0);
                    break;
                case 4:
                    status = System.BitConverter.ToInt32(bytes, 0);
                    break;
                case 8:
                    status = System.BitConverter.ToInt64(bytes, 0);
                    break;
                default:
                    Log.Info("Analyse WXExtraPrivilegInfo error, the lenght is: " + tagLength, ModuleType.Selection);
                    status = 0;
                    break;
            }
            Log.Info("Get Wechat Extra Privilege Info, Uin is: " + RankExtInfo.dwUin + ", the num is: " + tagNum + ", the type is: " + tagType + ", the length is: " + tagLength + " and the status is: " + status, ModuleType.Selection);
        }
        else
        {
            tagNum = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index], RankExtInfo.szData[index + 1] }, 0);
            index += 2;
            tagType = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index], RankExtInfo.szData[index + 1] }, 0);
            index += 2;
            tagLength = BitConverter.ToInt16(new byte[] { RankExtInfo.szData[index], RankExtInfo.szData[index + 1] }, 0);
            index += 2;
            if (tagLength < 0 || tagLength > RankExtInfo.szData.Length - index)
            {
                Log.Info("Analyse WXExtraPrivilegInfo error, the lenght is: " + tagLength, ModuleType.Selection);
                return PrivilegeState.NO;
            }
            byte[] bytes = new byte[tagLength];
            for (int i = 0; i < tagLength; i++)
            {
                bytes[i] = RankExtInfo.szData[index + i];
            }
            switch (tagLength)
            {
                case 2:
                    status = System.BitConverter.ToInt16(bytes, 0);
                    break;
                case 4:
                    status = System.BitConverter.ToInt32(bytes, 0);
                    break;
                case 8:
                    status = System.BitConverter.ToInt64(bytes, 0);
                    break;
                default:
                    Log.Info("Analyse WXExtraPrivilegInfo error, the lenght is: " + tagLength, ModuleType.Selection);
                    status = 0;
                    break;
            }
            Log.Info("Get Wechat Extra Privilege Info, Uin is: " + RankExtInfo.dwUin + ", the num is: " + tagNum + ", the type is: " + tagType + ", the length is: " + tagLength + " and the status is: " + status);
        }
        // The numeric status is cast to PrivilegeState; the int cast keeps only the low 32 bits of
        // an 8-byte value.
        return (PrivilegeState)(int)status;

    }
}


/// <summary>
/// Copy of one per-user privilege record from the server message; szData is the blob that
/// DateTransform decodes.
/// </summary>
public class TRankExtInfo
{
    public uint dwUin;
    public int iAccountType;
    public int iClientType;
    public Int16 nDataLen;
    public byte[] szData;
    public TRankExtInfo(RenviNor.TRankExtInfo rankinfo)
    {
        dwUin = rankinfo.dwUin;
        iAccountType = rankinfo.iAccountType;
        iClientType = rankinfo.iClientType;
        nDataLen = rankinfo.nDataLen;
        szData = new byte[0];
        szData = rankinfo.szData;
    }
}
/// <summary>
/// 查询微信特权结构
/// </summary>
public class RelationRankExtInfo
{
    public Int16 nResultID;
    public uint dwGameID;
    public Int64 llQueryFlag;
    public Int16 nUserNum;
    public List<TRankExtInfo> astRankExtInfo;
    public RelationRankExtInfo(RenviNor.T2UMsgRelationRankExtInfo info)
    {
        FromData(info);
    }
    public void FromData(RenviNor.T2UMsgRelationRankExtInfo info)
    {
        nResultID = info.nResultID;
        dwGameID = info.dwGameID;
        llQueryFlag = info.llQueryFlag;
        nUserNum = info.nUserNum;
        astRankExtInfo = new List<TRankExtInfo>();
        // Copies exactly nUserNum records, so the message must hold at least that many.
        for (int i = 0; i < nUserNum; i++)
        {
            astRankExtInfo.Add(new TRankExtInfo(info.astRankExtInfo[i]));
        }
    }
}

/// <summary>
/// One entry of a ranking list: the player (uin, account type, open id, nick, album), the rank
/// index and value, and what is matched on later by uin: the gift state, the client type and
/// the game-center privilege.
/// </summary>
public class RankInfo
{
    public uint uid;
    public uint dwM_uiUin;
    public int iM_iAccountType;
    public int iM_iRelationID;
    public int iM_iRankIndex;
    public long iM_iValue;
    public string szM_abOpenID = string.Empty;
    public string szM_abNick = string.Empty;
    public string szM_abAlbumURL = string.Empty;
    public int m_iVip;
    public int m_iGameCenter;
    public int iClientType;
    /// <summary>
    /// Stays NO until AddRelationRankExtInfo sets it for a matching entry with account type 1.
    /// </summary>
    public PrivilegeState privilegeState = PrivilegeState.NO;
    public uint donnerUin;
    public int donnerValue;
}
