/*
 * Caches broadcast and watch-chess show lists received from the SDK. TFetchResultDic holds one
 * TFetchResultData per show type. Each TFetchResultData converts wire TShowInfo records into
 * BroadcastShowInfo objects, stores them at their server index, and trims the list when the
 * reported total shrinks. GameTelecastManager is the singleton that owns this dictionary and a
 * separate search result. GetShowInfoList returns the list that matches both the requested key and
 * AppData's BWType.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-show-type cache. GetShowInfoList reads show type 1 for BROADCAST and show type 2 for
/// WATCHCHESS.
/// </summary>
public class TFetchResultDic : IBroadcastAndWatchChessDic
{
    public bool isNeedGetInfo = false;
    public float scrollPosY = 0;
    public Dictionary<int, TFetchResultData> m_TFetchResultDic = new Dictionary<int, TFetchResultData>();
    /// <summary>
    /// curIndex only grows. SetIndex keeps the largest absolute value seen: starting from 3,
    /// SetIndex(-7) gives 7, and a later SetIndex(5) keeps 7.
    /// </summary>
    public int curIndex = 3;
    public void SetIndex(int index)
    {       
        int absIndex = Mathf.Abs(index);
        if (absIndex > curIndex)
        {            
            curIndex = absIndex;
        }        
    }

    /// <summary>
    /// Starts at position count and returns after the first entry it reaches, creating or updating
    /// the TFetchResultData for that entry's show type. With count 1, only msg[1] is applied. If
    /// count &gt;= msg.Length, nothing changes.
    /// </summary>
    public Dictionary<int, TFetchResultData> AddQueryTFetchData(int count, RenviNor.TFetchResult[] msg)
    {
        for (int i = count; i < msg.Length; i++)
        {
            // A new show type gets a fresh TFetchResultData. An existing one is updated in place,
            // so pages fetched earlier stay in its list.
            if (!m_TFetchResultDic.ContainsKey(msg[i].iShowType))
            {
                TFetchResultData data = new TFetchResultData();
                data.showType = msg[i].iShowType;
                data.statIndex = msg[i].iStartIndex;
                data.showInfoNum = msg[i].iShowInfoNum;
                data.totalNum = msg[i].iShowInfoTotalNum;
                data.AddShowInfo(data.statIndex, data.showInfoNum, msg[i].astShowInfo);
                m_TFetchResultDic.Add(data.showType, data);
                return m_TFetchResultDic;
            }
            else            
            {
                // totalNum is assigned before AddShowInfo because AddShowInfo trims with that
                // field.
                TFetchResultData data = m_TFetchResultDic[msg[i].iShowType];
                data.showType = msg[i].iShowType;
                data.statIndex = msg[i].iStartIndex;
                data.showInfoNum = msg[i].iShowInfoNum;
                data.totalNum = msg[i].iShowInfoTotalNum;
                data.AddShowInfo(data.statIndex, data.showInfoNum, msg[i].astShowInfo);
                return m_TFetchResultDic;
            }
        }
        return m_TFetchResultDic;
    }

    /// <summary>
    /// Drops all cached show types. The TFetchResultData objects are removed from the dictionary,
    /// not reset.
    /// </summary>
    public void Reset()
    {
        m_TFetchResultDic.Clear();
    }
}

/// <summary>
/// Show list for one show type. m_showInfoList is indexed by server position, and lastTotalNum
/// remembers the previous total so DelTelecast can tell when it shrank.
/// </summary>
public class TFetchResultData : IWatchChessSearchInfo
{
    public int showType;
    public int statIndex;
    public int showInfoNum;
    public int totalNum;

    public int lastTotalNum = 0;
    public int stepIndex = 15;
    public List<BroadcastShowInfo> m_showInfoList = new List<BroadcastShowInfo>();

    public void Reset()
    {
        showType = 0;
        statIndex = 0;
        showInfoNum = 0;
        totalNum = 0;
        stepIndex = 0;

        m_showInfoList.Clear();
    }

    /// <summary>
    /// Converts min(showInfoNum, msg.Length) records; for example, showInfoNum 15 with a 10-element
    /// array gives 10. Record i goes to list index startIndex + i. The final trim uses the totalNum
    /// field, not a parameter, so callers set totalNum first.
    /// </summary>
    public List<BroadcastShowInfo> AddShowInfo(int startIndex, int showInfoNum, RenviNor.TShowInfo[] msg)
    {
        int showCount = Mathf.Min(showInfoNum, msg == null ? 0 : msg.Length);
        for (int i = 0; i < showCount; i++)
        {
            BroadcastShowInfo info = new BroadcastShowInfo();

            info.showConfig.iGameID = msg[i].stShowConfig.stShowKey.iGameID;
            info.showConfig.iShowType = msg[i].stShowConfig.stShowKey.iShowType;
            info.showConfig.iShowID = msg[i].stShowConfig.stShowKey.iShowID;
            info.showConfig.iSrcType = msg[i].stShowConfig.stShowSrc.iSrcType;
            info.showConfig.iSvrID = msg[i].stShowConfig.stShowSrc.iSvrID;
            info.showConfig.iRoomID = msg[i].stShowConfig.stShowSrc.iRoomID;
            info.showConfig.iTableID = msg[i].stShowConfig.stShowSrc.iTableID;
            // Lengths are clamped to the buffer before decoding, so GetString never reads past
            // szTitle.
            info.showConfig.nTitleLen = ClampLength(msg[i].stShowConfig.nTitleLen, msg[i].stShowConfig.szTitle);
            info.showConfig.sTitle = System.Text.Encoding.UTF8.GetString(msg[i].stShowConfig.szTitle, 0, info.showConfig.nTitleLen);

            info.showConfig.nPlayerNum = msg[i].stShowConfig.nPlayerNum;
            // Walks astPlayerInfo up to its length minus 8, and runs no iterations if the array
            // has 8 or fewer entries. nPlayerNum is copied but is not the loop bound.
            for (int j = 0; j < (msg[i].stShowConfig.astPlayerInfo.Length - 8); ++j)
            {
                BroadcastPlayerInfo playerInfo = new BroadcastPlayerInfo();
                playerInfo.nNickLen = ClampLength(msg[i].stShowConfig.astPlayerInfo[j].nNickLen, msg[i].stShowConfig.astPlayerInfo[j].szNick);
                if (playerInfo.nNickLen <= 0)
                {
                    playerInfo.nNickLen = 0;
                }
                playerInfo.szNick = System.Text.Encoding.UTF8.GetString(msg[i].stShowConfig.astPlayerInfo[j].szNick, 0, playerInfo.nNickLen);

                playerInfo.nAlbumLen = ClampLength(msg[i].stShowConfig.astPlayerInfo[j].nAlbumLen, msg[i].stShowConfig.astPlayerInfo[j].szAlbum);
                if (playerInfo.nAlbumLen <= 0)
                {
                    playerInfo.nAlbumLen = 0;
                }
                // A reserve-3 value of -1 or below decodes the album bytes into
                // m_PCCustomHeaderUrl. Otherwise the value is formatted as two digits into
                // m_PCDefaultHeaderUrl; for example, 7 becomes "07".
                if (msg[i].stShowConfig.astPlayerInfo[j].iReserve3 <= -1)
                {
                    string album = System.Text.Encoding.UTF8.GetString(msg[i].stShowConfig.astPlayerInfo[j].szAlbum, 0, playerInfo.nAlbumLen);
                    playerInfo.sAlbum = System.String.Format(ShowTypeManager.GetInstance().m_PCCustomHeaderUrl, album);
                }
                else
                {
                    string head = System.String.Format("{0:D2}", msg[i].stShowConfig.astPlayerInfo[j].iReserve3);
                    playerInfo.sAlbum = System.String.Format(ShowTypeManager.GetInstance().m_PCDefaultHeaderUrl, head);
                }

                playerInfo.uin = msg[i].stShowConfig.astPlayerInfo[j].dwUin;

                playerInfo.iAccountType = msg[i].stShowConfig.astPlayerInfo[j].iAccountType;
                playerInfo.iClientType = msg[i].stShowConfig.astPlayerInfo[j].iClientType;
                // The player's reserve fields 1 to 4 become color, dan, default album ID and
                // country, and the first ext-info byte becomes occupation.
                playerInfo.iPlayerColor = msg[i].stShowConfig.astPlayerInfo[j].iReserve1;
                playerInfo.iDan = msg[i].stShowConfig.astPlayerInfo[j].iReserve2;
                playerInfo.iDefaultAlbumID = msg[i].stShowConfig.astPlayerInfo[j].iReserve3;
                playerInfo.iCountry = msg[i].stShowConfig.astPlayerInfo[j].iReserve4;
                playerInfo.occupation = (int)msg[i].stShowConfig.astPlayerInfo[j].szExtInfo[0];

                info.showConfig.m_playerInfo.Add(playerInfo);
            }

            info.showConfig.iOrder = msg[i].stShowConfig.iOrder;
            info.showConfig.iSiteType = msg[i].stShowConfig.iReserve1;
            // A wire value of 0 falls back to 19.
            info.showConfig.iLine = msg[i].stShowConfig.iReserve2 == 0 ? 19 : msg[i].stShowConfig.iReserve2;
            info.showConfig.iQuickType = msg[i].stShowConfig.iReserve3;
            info.showConfig.iCreateTime = msg[i].stShowConfig.iReserve4;

            // These defaults hold unless the ext info is long enough to override them.
            info.showConfig.iChessid = "0";

            info.showConfig.is_betting_room = true;

            info.showConfig.IsNewAuto23Overstriking = false;

            int extInfoLen = ClampLength(msg[i].stShowConfig.nExtInfoLen, msg[i].stShowConfig.szExtInfo);
            // The ext info is read by length: bytes 0-7 are an Int64 chess id in BitConverter's
            // machine byte order, byte 8 is the betting-room flag, and byte 9 is
            // IsNewAuto23Overstriking. A length of 9, for example, sets the id and the betting
            // flag but leaves the last flag false.
            if ( extInfoLen >= 8 )
            {
                info.showConfig.iChessid = System.BitConverter.ToInt64(msg[i].stShowConfig.szExtInfo,0).ToString();

                if ( extInfoLen >= 9 )
                {
                    info.showConfig.is_betting_room = System.BitConverter.ToBoolean(msg[i].stShowConfig.szExtInfo,8);

                    if ( extInfoLen >= 10 )
                    {
                        info.showConfig.IsNewAuto23Overstriking = System.BitConverter.ToBoolean(msg[i].stShowConfig.szExtInfo, 9);
                    }
                }
            }

            info.iStartSeq = msg[i].iStartSeq;
            info.iCurSeq = msg[i].iCurSeq;
            info.iSvrID = msg[i].iSvrID;
            info.iStatus = msg[i].iStatus;
            info.iReserve1 = msg[i].iReserve1;
            info.iReserve2 = msg[i].iReserve2;

            // Index startIndex + i replaces an existing slot or appends, so re-fetching a page
            // refreshes it in place.
            AddTelecast(info, startIndex + i);

        }

        DelTelecast(totalNum);
        return m_showInfoList;
    }

    /// <summary>
    /// Returns a decode length within 0..buffer.Length. A null buffer or non-positive len gives 0,
    /// and len 40 with a 32-byte buffer gives 32.
    /// </summary>
    private static int ClampLength(int len, byte[] buffer)
    {
        if (buffer == null || len <= 0)
            return 0;
        return len > buffer.Length ? buffer.Length : len;
    }

    /// <summary>
    /// Replaces the entry if index already exists, otherwise appends. An index past the end is
    /// placed at Count, not at index; for example, index 20 on a 15-item list lands at 15.
    /// </summary>
    public void AddTelecast(BroadcastShowInfo info, int index)
    {
        if (index >= 0 && index < m_showInfoList.Count)
        {
            m_showInfoList[index] = info;
        }
        else
        {
            m_showInfoList.Add(info);
        }
    }

    /// <summary>
    /// Trims only when the total drops below the last one seen. Going from lastTotalNum 20 to
    /// totalNum 12 removes entries 12 and up. A total that rises or stays equal is just recorded,
    /// and negative totals count as 0.
    /// </summary>
    public void DelTelecast(int totalNum)
    {
        if (totalNum < 0)
        {
            totalNum = 0;
        }
        if (lastTotalNum <= totalNum)
        {
            lastTotalNum = totalNum;
        }
        else
        {
            while (m_showInfoList.Count > totalNum)
            {
                m_showInfoList.RemoveAt(totalNum);
            }
            lastTotalNum = totalNum;
        }
    }

    /// <summary>
    /// Returns the first entry whose room ID or show ID equals id, checking room ID first within
    /// each entry. An earlier entry matching by show ID wins over a later one matching by room ID.
    /// Returns -1 if nothing matches.
    /// </summary>
    public int FindTelecastIndex(int id)
    {
        for (int i = 0; i < m_showInfoList.Count; ++i)
        {
            if (id == m_showInfoList[i].showConfig.iRoomID)
                return i;
            if (id == m_showInfoList[i].showConfig.iShowID)
                return i;
        }
        return -1;
    }
}

public class GameTelecastManager : SingletonBase<GameTelecastManager>
{
    public TFetchResultDic m_TFecthResultDic = new TFetchResultDic();
    /// <summary>
    /// Search results are kept apart from the per-type dictionary.
    /// </summary>
    public TFetchResultData m_SearchData = new TFetchResultData();
    public int STEPNUM = 15;
    public GameTelecastManager()
    {

    }

    public TFetchResultDic GetTFetchResultData()
    {
        return m_TFecthResultDic;
    }

    public TFetchResultData GetSearchData()
    {
        return m_SearchData;
    }

    /// <summary>
    /// Returns the stored list itself, not a copy, when the key and BWType agree (BROADCAST with 1,
    /// WATCHCHESS with 2). Otherwise it returns a new empty list; for example, BROADCAST with
    /// BWType 2 gives an empty list even when type 1 is cached.
    /// </summary>
    public List<BroadcastShowInfo> GetShowInfoList(ShowTypeKey key)
    {
        Dictionary<int, TFetchResultData> tFetchResultDic = GetTFetchResultData().m_TFetchResultDic;
        List<BroadcastShowInfo> showInfoList = new List<BroadcastShowInfo>();

        foreach (KeyValuePair<int, TFetchResultData> kv in tFetchResultDic)
        {
            if (key == ShowTypeKey.BROADCAST)
            {
                if (kv.Key == 1)
                {
                    if (SingletonBase<AppData>.instance.GetBWType() == 1)
                    {
                        showInfoList = kv.Value.m_showInfoList;
                    }
                }
            }
            else if (key == ShowTypeKey.WATCHCHESS)
            {
                if (kv.Key == 2)
                {
                    if (SingletonBase<AppData>.instance.GetBWType() == 2)
                    {
                        showInfoList = kv.Value.m_showInfoList;
                    }
                }
            }
        }
        return showInfoList;
    }
};
