/*
 * Redispatches the dan-selection reply data, unchanged, as HallCommandEvent.SelectDanRspCmd.
 */
using strange.extensions.command.impl;
/// <summary>
/// 选择段位响应
/// </summary>
public class SelectDanRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.SelectDanRspCmd, evt.data);
    }
}
