/*
 * Keeps the dictionary of fetch results most recently returned by the GameTelecastManager's data
 * store, as one shared instance, and empties it on Reset.
 */
using UnityEngine;
using System.Collections.Generic;
using RenviNor;
public class MarqueeDataManager : SingletonBase<MarqueeDataManager>
{
    private  GameTelecastManager telMgr = new GameTelecastManager();
    public Dictionary<int, TFetchResultData> m_dic = new Dictionary<int, TFetchResultData>();
    public Dictionary<int, TFetchResultData> AddQueryTFetchData(int showTypeNum, RenviNor.TFetchResult[] msg)
    {
        IBroadcastAndWatchChessDic queryData = telMgr.GetTFetchResultData();
        for (int i = 0; i < showTypeNum; i++)
        {
            // Each pass replaces m_dic with the returned dictionary, so the last index wins; a
            // showTypeNum of zero or less leaves m_dic as it was.
            m_dic = queryData.AddQueryTFetchData(i, msg);
        }
        return m_dic;
    }
    /// <summary>
    /// 清空数据
    /// </summary>
    public void Reset()
    {
        m_dic.Clear();
    }
}
