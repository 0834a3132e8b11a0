/*
 * Holds shared client session state as plain get/set properties: network session state, friend
 * total, the current and cached friend-rank lists, request sizes for rank queries, competition
 * start and end flags, and the season's first day. It has no logic of its own, so no call order is
 * required, and every value stays as set until a caller replaces it.
 */
using System.Collections;
using System;

public class GlobalModel : IGlobalModel
{
    private BeanDiamandInfo m_BeanDiamandInfo;

    //网络状态
    private MSDKSessionState mNetState;
    //好友总数
    private int nTotalFriends = 0;
    private bool bStartCom = false;
    private bool bEndCom = false;
    //当前赛季第一天
    private DateTime mDateTime;
    //我的当前天梯排名
    private int nMyFriendRank = -1;
    /// <summary>
    /// Both lists start as null and are only replaced through their setters, so readers must handle
    /// null before the first assignment.
    /// </summary>
    private ArrayList mFriendRankList = null;//总的本地缓存  ArrayList队形
    private ArrayList mCacheFriendRankList = null;//总的本地缓存
    /// <summary>
    /// These defaults (30 and 3) remain until a setter changes them; nothing here checks the new
    /// values for zero or negative input.
    /// </summary>
    private int nFriendRankReqLen = 30;
    private int nFriendMyRankReqFor = 3;
    /// <summary>
    /// Like nMyFriendRank, this starts at -1 and keeps that value until a caller assigns a rank.
    /// </summary>
    private int nActiveRank = -1;

    public BeanDiamandInfo beanDiamandInfo
    {
        get { return m_BeanDiamandInfo; }
        set { m_BeanDiamandInfo = value; }
    }

    public ArrayList FriendRankList
    {
        get { return mFriendRankList; }
        set { mFriendRankList = value; }
    }

    public ArrayList CacheFriendRankList
    {
        get { return mCacheFriendRankList; }
        set { mCacheFriendRankList = value; }
    }

    public MSDKSessionState NetState
    {
        get { return mNetState; }
        set { mNetState = value; }
    }

    public int MyFriendRank
    {
        get { return nMyFriendRank; }
        set { nMyFriendRank = value; }
    }

    public int ActiveRank
    {
        get { return nActiveRank; }
        set { nActiveRank = value; }
    }

    public int TotalFriends
    {
        get { return nTotalFriends; }
        set { nTotalFriends = value; }
    }

    public int FriendRankReqLen
    {
        get { return nFriendRankReqLen; }
        set { nFriendRankReqLen = value; }
    }

    public int FriendMyRankReqFor
    {
        get { return nFriendMyRankReqFor; }
        set { nFriendMyRankReqFor = value; }
    }

    public bool EndCmp
    {
        get { return bEndCom; }
        set { bEndCom = value; }
    }

    public bool StartCmp
    {
        get { return bStartCom; }
        set { bStartCom = value; }
    }

    public DateTime FirstTime
    {
        get { return mDateTime; }
        set { mDateTime = value; }
    }
}
