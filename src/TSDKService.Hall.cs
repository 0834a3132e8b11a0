using RenviNor;

/// <summary>
/// The hall answers that the mail and rank data keep before their events go out.
/// </summary>
public partial class TSDKService
{
    static partial void OnHallAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            case (int)TSDKMessageEvnet.OnTSDKMailNum:
                MailDataMgr.GetInstance().SetServerMailNumInfo((T2UMsgMailNum)value);
                break;
            case (int)TSDKMessageEvnet.OnTSDKMessageChange:
                MailDataMgr.GetInstance().SetLastMailChangeType((T2UMsgMessageChange)value);
                break;
            case (int)TSDKMessageEvnet.OnTSDKGiveDonnerPara:
                SingletonBase<RankManager>.instance.AddDonner((T2UMsgGiveDonnerPara)value);
                break;
        }
    }
}
