/*
 * A singleton caches search results. AddSearchData gets the search-info object from its own
 * GameTelecastManager, resets it, fills it from msg starting at index 0, then stores and returns
 * the resulting list. The other classes only hold fields.
 */
using System.Collections.Generic;
using RenviNor;

public class SeachDataManager : SingletonBase<SeachDataManager>
{
    private GameTelecastManager telMgr = new GameTelecastManager();

    public List<BroadcastShowInfo> m_showInfoList = new List<BroadcastShowInfo>();
    
    //添加查询到的数据
    public List<BroadcastShowInfo> AddSearchData(int showInfoNum, RenviNor.TShowInfo[] msg)
    {
        IWatchChessSearchInfo ss = telMgr.GetSearchData();
        ss.Reset();
        // The field is replaced by the returned list rather than appended to.
        m_showInfoList = ss.AddShowInfo(0, showInfoNum, msg);        

        return m_showInfoList;
    }

    public void Reset()
    {
        // Only the cached list is cleared; the search-info object is reset on the next
        // AddSearchData.
        m_showInfoList.Clear();        
    }
}

public class ShowTypeInfo
{
    public int ShowType;
    public string ShowTypeName;
    public int ShowTypeNum;
}

public class GradeRule
{
    public int boardsize;
    public int mingrade;
    public int maxgrade;
}
public class ShowInfo
{
    public string title;
    public int s;
    public int num;
    public int BaseTime;
    public int changnum;
    public bool isquick;
    public float playerNumPosx;
    public bool isShowPlayerNum;
    public int BoardSize;
    public int ButtonType;
}
