using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Keeps the friend requests (T2UMsgFetchFriendRequest) in FriendDataManager's invite list, then
/// refreshes the hall's red dot and the friend screen's invite list where they are open.
/// </summary>
public class FetchFriendRequestRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgFetchFriendRequest msg = (T2UMsgFetchFriendRequest)evt.data;
        if (msg.iResultID == 0)
        {
            BaseList<RequestInfo> list = SingletonBase<FriendDataManager>.instance.GetFriendInviteList();
            list.reset();
            for (int i = 0; i < msg.iRequestNum && i < msg.astRequestList.Length; i++)
            {
                list.m_List.Add(msg.astRequestList[i]);
            }
            list.setpara(0, list.m_List.Count, list.m_List.Count);
        }
        if (HallView.Instance != null)
        {
            HallView.Instance.SetFreindRed();
        }
        if (FriendView.Instance != null)
        {
            FriendView.Instance.CreatFriendInviteList(evt);
        }
    }
}
