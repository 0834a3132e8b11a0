/*
 * Client-side models that TFetchResultData.AddShowInfo fills from wire records: a show, its
 * configuration, and its players. Their strings are already decoded.
 */
using System.Collections.Generic;
using UnityEngine;


public class BroadcastShowInfo
{
    public int iStartSeq;
    public int iCurSeq;
    public int iSvrID;
    public int iOnline;
    public int iStatus;
    public int iReserve1;
    public int iReserve2;
    public int nExtInfoLen;
    public string szExtInfo;
    /// <summary>
    /// Created with every info, so showConfig is non-null right after construction.
    /// </summary>
    public BroadcastShowConfig showConfig = new BroadcastShowConfig();
}

public class BroadcastShowConfig
{
    public int iGameID;
    public int iShowType;
    public int iShowID;
    public int iSrcType;
    public int iSvrID;
    public int iRoomID;
    public int iTableID;
    public int nTitleLen;
    public string sTitle;
    public int nPlayerNum;
    /// <summary>
    /// Holds one entry per decoded player slot, which need not equal nPlayerNum.
    /// </summary>
    public List<BroadcastPlayerInfo> m_playerInfo = new List<BroadcastPlayerInfo>();
    public int iOrder;

    public int iSiteType;
    /// <summary>
    /// AddShowInfo stores 19 here when the wire value is 0.
    /// </summary>
    public int iLine;
    public int iQuickType;    //快棋类型：1普通快棋2速将赛
    public int iCreateTime;

    /// <summary>
    /// Chess id as a decimal string, "0" when the ext info is shorter than 8 bytes.
    /// </summary>
    public string iChessid;
    /// <summary>
    /// True unless the ext info has a ninth byte that says otherwise.
    /// </summary>
    public bool is_betting_room;

    public bool IsNewAuto23Overstriking;
}

public class BroadcastPlayerInfo
{
    public int nNickLen;
    public string szNick;
    public int nAlbumLen;
    public string sAlbum;
    public uint uin;
    public int iAccountType;
    public int iClientType;
    public int iPlayerColor;
    public int iDan;
    public int iDefaultAlbumID;
    public int iCountry;
    /// <summary>
    /// Taken from the first byte of the player's ext info.
    /// </summary>
    public int occupation;
    public int iExtInfoLen;
    public string sExtInfo;
}
