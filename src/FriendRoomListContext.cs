/*
 * Sets up the friend-room list module in StrangeIoC. Requests run from the view through
 * FriendRoomListMeditor into FriendRoomListCommandEvent commands. Replies run from TSDK message
 * events into response commands, then back through the mediator to the view. The rank-list reply
 * is bound to the combat-gains response command, which ties the friend record wall to the rank
 * data. An event that is not bound here starts no command in this context.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.impl;

/// <summary>
/// 封神好友房列表
/// </summary>
public class FriendRoomListContext : MVCSContext
{
    public FriendRoomListContext(MonoBehaviour view) : base(view)
    {

    }

    public FriendRoomListContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {

    }

    #region GameCreat_Bind
    protected override void mapBindings()
    {
        mediationBinder.Bind<FriendRoomListView>().To<FriendRoomListMeditor>();
        
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKFetchDateList).To<FetchDateListRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKQueryDateInfo).To<FetchIntoSingleRoomRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGenerateDateInfo).To<FriendRoomListGenerateDateInfoRspCommand>();//创建房间
        // The generic rank-list reply is what feeds the friend combat-gains list.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKRankList).To<FetchCombatGainsRspCommand>();
        commandBinder.Bind(FriendRoomListCommandEvent.FetchPrivateRoomReq).To<FetchDateListCommand>();//请求房间列表
        commandBinder.Bind(FriendRoomListCommandEvent.FetchIntoSingleRoomReq).To<FetchIntoSingleRoomCommand>();//请求查询房间
        commandBinder.Bind(FriendRoomListCommandEvent.FetchEnterPrivateRoomReq).To<FetchEnterPrivateRoomCommand>();//加入房间
        commandBinder.Bind(FriendRoomListCommandEvent.FetchCombatGainsReq).To<FetchCombatGainsCommand>();//好友战绩
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetPersonInfo).To<FriendRoomListPersonInfoRspCommand>();
    
    }
    #endregion

}
/// <summary>
/// A paging window for a list request: the first offset and the number of entries. The constructor
/// copies both values without any range check, so (15, 15) stands for the second block of 15.
/// </summary>
public struct StViewQueryFriendRoomList
{
    public int iStartIndex;
    public int iStepNum;
    public StViewQueryFriendRoomList(int startIndex, int stepNum)
    {
        iStartIndex = startIndex;
        iStepNum = stepNum;
    }
}
