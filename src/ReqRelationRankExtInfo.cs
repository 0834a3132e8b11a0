/// <summary>
/// A request for the extra rank information (game-center privileges) of the listed users.
/// </summary>
public class ReqRelationRankExtInfo
{
    public long llQueryFlag;
    public short nUserNum;
    public TUserInfo[] astUserInfo;
}
