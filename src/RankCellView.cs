using UnityEngine;

/// <summary>
/// A cell of the pulled-out rank list: the main list's cell (rank, head, badges) with the
/// player's name and value; a dan rank shows the dan, a gold rank the number.
/// </summary>
public class RankCellView : MainRankCellView
{
    public new void OnShowRankInfo(RankInfo info)
    {
        base.OnShowRankInfo(info);
        this.transform.Find("Name").GetComponent<UILabel>().text = StringHelper.GetNickName(info.szM_abNick, 10);
        RankTypeKey key = SingletonBase<AppData>.instance.GetRankType();
        bool dan = key == RankTypeKey.FriendDanRank || key == RankTypeKey.TotalServerDanRank;
        this.transform.Find("Value").GetComponent<UILabel>().text = dan ? UIHelper.GetGradeString((int)info.iM_iValue) : info.iM_iValue.ToString();
    }
}
