/*
 * Forwards the incoming event unchanged by re-dispatching it as
 * GlobalCommandEvent.CheckUserInfoRsp for that event's listeners.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;

/// <summary>
/// 响应的玩家自定义信息的查询后续处理
/// </summary>
public class OnCheckUserInfoCommand : EventCommand
{
    public override void Execute()
    {
        ((strange.extensions.dispatcher.api.IDispatcher)dispatcher).Dispatch(GlobalCommandEvent.CheckUserInfoRsp, evt);
    }
}
