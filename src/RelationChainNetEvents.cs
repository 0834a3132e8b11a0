/*
 * Handles the friend-add and friend-delete replies that arrive inside transit packets. Each
 * payload is unpacked with protobuf, and on error code 0 the friend data changes, a ShowFriendList
 * event is sent and the user info panel may be shown again. IDs outside these two cases pass
 * through untouched, because the same ID is also offered to the other transit handlers.
 */
using sellalia;
using strange.extensions.dispatcher.eventdispatcher.api;

public class RelationChainNetEvents
{
    public static IEventDispatcher dispatcher;
    public RelationChainNetEvents()
    {

    }

    /// <summary>
    /// Called with every inner transit message ID, so most calls match no case and do nothing.
    /// </summary>
    public void Dispatch(MsgTypeID msgType, byte[] msgBytes)
    {
        switch (msgType)
        {
            case MsgTypeID.MTID_SC_DELETE_FRIEND:
                {
                    // The delete reply is unpacked with the same AddFriendResponse type that the
                    // add reply uses.
                    proto.AddFriendResponse response;
                    TransitNetEvents.upPack<proto.AddFriendResponse>(out response, msgBytes);
                    RalmevelLog.ShowLog("MTID_SC_DELETE_FRIEND" + response.error_code + "   uid" + response.uid);
                    if (response.error_code == 0)
                    {
                        // The friend entry removed is the one keyed by the uid held in
                        // UserInfoData, and the panel is then shown again for that same uid.
                        SingletonBase<FriendData>.instance.DelFriendInfo(SingletonBase<UserInfoData>.instance.user.uid);
                        SingletonBase<EventManager>.instance.Send(WEventType.ShowFriendList);


                        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(SingletonBase<UserInfoData>.instance.user.uid.ToString(), dstEnum.uid);
                    }

                    break;
                }
            case MsgTypeID.MTID_SC_ADD_FRIEND:
                {
                    proto.AddFriendResponse response;
                    TransitNetEvents.upPack<proto.AddFriendResponse>(out response, msgBytes);
                    RalmevelLog.ShowLog("MTID_SC_ADD_FRIEND" + response.error_code + "   uid" + response.uid);
                    if (response.error_code == 0)
                    {
                        SingletonBase<FriendData>.instance.AddFriendInfo();

                        SingletonBase<EventManager>.instance.Send(WEventType.ShowFriendList);

                        MessageBox.ShowBox("添加好友成功");
                       
                        // After a successful add, the user info panel is refreshed only when it is
                        // the UI currently open.
                        if(SingletonBase<UIManager>.instance.CurrentUIName=="UserInfo")
                        {
                            SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(SingletonBase<UserInfoData>.instance.user.uid.ToString(), dstEnum.uid);
                        }
                        
                    }
                    else if(response.error_code==-4)
                    {
                        // Error codes -4 and -1 each show their own OK box, while any other
                        // nonzero code shows nothing.
                        MessageBox.ShowBox(null, "提示", "好友个数到达上限", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    }
                    else if (response.error_code == -1)
                    {
                        MessageBox.ShowBox(null, "提示", "你已经关注啦", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
                    }
                    break;
                }

        }
    }
}
