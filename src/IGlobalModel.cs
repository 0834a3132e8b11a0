/*
 * Holds, through getters and setters only, state that outlives one context: the bean and diamond
 * info, two friend rank lists, the session's network state, rank counts, two flags and a time.
 */
using System;
using System.Collections;

/// <summary>
/// The cross-context model that AppContext binds to GlobalModel.
/// </summary>
public interface IGlobalModel
{
    BeanDiamandInfo beanDiamandInfo { get; set; }
    ArrayList FriendRankList { get; set; }
    ArrayList CacheFriendRankList { get; set; }
    MSDKSessionState NetState { get; set; }
    int MyFriendRank { get; set; }
    int ActiveRank { get; set; }
    int TotalFriends { get; set; }
    int FriendRankReqLen { get; set; }
    int FriendMyRankReqFor { get; set; }
    bool EndCmp { get; set; }
    bool StartCmp { get; set; }
    DateTime FirstTime { get; set; }
}
