/*
 * Holds the person-info commands. The two TSDK commands forward the incoming event's data
 * unchanged under a PersonInfoCommandEvent key, so listeners get the same payload.
 * EnterPersonInfoCommand does nothing when executed.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;

#region 获取个人信息event
/// <summary>
/// 获取个人详细信息
/// </summary>
public class EnterPersonInfoCommand: EventCommand
{
    public override void Execute()
    {
    }

    private void SendEnterRoomRequest()
    {
    }
}
#endregion

public class TSDKGetBeanAndDiamondCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(PersonInfoCommandEvent.BeanAndDiamondCmd, evt.data);
    }
}

public class TSDKGetPersonInfoCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(PersonInfoCommandEvent.OnGetPersonInfo,evt.data);
    }
}
