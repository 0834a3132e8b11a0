/// <summary>
/// Rank lists by their server rank id (iM_iRankID / rankid); RankManager keys its lists on these values.
/// </summary>
public enum RankTypeKey
{
    FriendDanRank = 36901,
    FriendGoldRank = 36902,
    FriendCombatGains = 36903,
    TotalServerDanRank = 36904,
    TotalServerGoldRank = 36905
}
