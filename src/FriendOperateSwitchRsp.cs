/// <summary>
/// The answer about the "others may add me as a friend" switch, as SettingView reads it: the result
/// (0 is success) and the switch (1 on, 0 off).
/// </summary>
public class FriendOperateSwitchRsp
{
    public int iResultID;
    public uint dwBeAddedONOFF;

    public FriendOperateSwitchRsp(int resultID, uint beAddedOnOff)
    {
        iResultID = resultID;
        dwBeAddedONOFF = beAddedOnOff;
    }
}
