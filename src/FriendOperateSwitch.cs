/// <summary>
/// A request about the "others may add me as a friend" switch: 1 queries it, 2 sets it to
/// dwBeAddedONOFF (1 on, 0 off).
/// </summary>
public class FriendOperateSwitch
{
    public int iOperateSwitchType;
    public uint dwBeAddedONOFF;

    public FriendOperateSwitch(int operateSwitchType, uint beAddedOnOff)
    {
        iOperateSwitchType = operateSwitchType;
        dwBeAddedONOFF = beAddedOnOff;
    }
}
