/*
 * Stores a date list answer in FriendRoomListManager's date list, then announces it as
 * FetchPrivateRoomRsp so listeners read the stored list.
 */
using UnityEngine;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// 请求约会列表反馈
/// </summary>
public class FetchDateListRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgFetchDateList rsp = (T2UMsgFetchDateList)evt.data;
        SingletonBase<FriendRoomListManager>.instance.GetFetchDateList().AddList(rsp, 0);

        dispatcher.Dispatch(FriendRoomListCommandEvent.FetchPrivateRoomRsp, rsp);
    }
}
