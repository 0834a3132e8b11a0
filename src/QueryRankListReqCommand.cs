/// <summary>
/// Asks for one page (StViewQueryRankList) of the rank list that the hall shows now
/// (AppData.GetRankType): the relation-rank request of FetchCombatGainsCommand, for that list.
/// </summary>
public class QueryRankListReqCommand : FetchCombatGainsCommand
{
    protected override StViewQueryFriendRoomList Page()
    {
        StViewQueryRankList msg = (StViewQueryRankList)evt.data;
        return new StViewQueryFriendRoomList(msg.iStartIndex, msg.iStepNum);
    }

    protected override int RankID()
    {
        return (int)SingletonBase<AppData>.instance.GetRankType();
    }
}
