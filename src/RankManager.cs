/*
 * Singleton store of ranking lists keyed by rank id. AddData creates a RankList on the first
 * message for an id and merges every later message for that id into the same list. AddDonner
 * routes gift status to the list named by the message's transparent field. Lists are read back by
 * RankTypeKey, whose integer value must equal the rank id.
 */
using System.Collections.Generic;
using System.Text;


public class RankManager : SingletonBase<RankManager> {

    public int key;
    public Dictionary<int, RankList> m_RankDic = new Dictionary<int, RankList>();

    public int STEPNUM = 15;
	/// <summary>
	/// A list kept apart from the dictionary; it is created on the first GetRankListClass call and
	/// Reset does not clear it.
	/// </summary>
	private RankList Flst;

    /// <summary>
    /// Starts at 1000 and changes only through SetLeftNum.
    /// </summary>
    private int leftNum = 1000;

    public void SetLeftNum(int num)
    {
        leftNum = num;
    }
    public int GetLeftNum()
    {
        return leftNum;
    }

	public RankList GetRankListClass(){
		if(Flst == null){
			Flst = new RankList();
		}
		return Flst;
	}

	public void Reset()
	{
        m_RankDic.Clear();
	}

    public void AddData(RenviNor.T2UMsgRelationRank data)
    {
        if (!m_RankDic.ContainsKey(data.iM_iRankID))
        {
            m_RankDic[data.iM_iRankID] = new RankList();
        }

        m_RankDic[data.iM_iRankID].AddList(data);
    }

    public void AddData(RenviNor.MsgCGIBestRank data)
    {
        if (!m_RankDic.ContainsKey((int)data.rankid))
        {
            m_RankDic[(int)data.rankid] = new RankList();
        }

        m_RankDic[(int)data.rankid].AddList(data);
    }

    public void AddDonner(RenviNor.T2UMsgGiveDonnerPara data)
    {
        // The transparent bytes hold the rank id as decimal UTF-8 text, so the bytes of 3 give 3;
        // int.Parse throws if the text is not a number.
        int rankId = int.Parse(System.Text.Encoding.UTF8.GetString(data.szTransparent, 0, (int)data.nTransparentLen));
        // Gift status for a rank id with no list yet is dropped.
        if (!m_RankDic.ContainsKey(rankId))
        {
            return;
        }

        m_RankDic[rankId].AddDonnerStatus(data);
    }

    public RankList GetListByType(RankTypeKey type)
    {
        if (m_RankDic.ContainsKey((int)type))
        {
            return m_RankDic[(int)type];
        }

        return null;
    }

    public void ResetListData(RankTypeKey type)
    {
        RankList list = GetListByType(type);
        if (list != null)
        {
            list.reset();
        }
    }

}
