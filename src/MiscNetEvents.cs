/*
 * Decodes chat-server replies routed here by NetDispatcher and turns them into application
 * actions. Each message type is parsed with getProto into its protobuf class, and a payload that
 * fails to parse is dropped silently. Chat, branch, send-result and punishment broadcasts are
 * re-raised through the static strange dispatcher. Online totals are stored in AppData, per-room
 * counts are pushed directly into any open view, and a login reply triggers the next request.
 */
using DotNetClient;
using sellalia;
using proto;
using strange.extensions.dispatcher.eventdispatcher.api;

public class MiscNetEvents
{
    /// <summary>
    /// Static and assigned outside this class; it must be set before any broadcast arrives, or the
    /// handlers that use it throw.
    /// </summary>
    public static IEventDispatcher dispatcher;

    public void Dispatch(NetMessage message)
    {
        MsgTypeID msgTypeID = (MsgTypeID)message.msgTypeID();
        Log.Info(string.Format("Receive From PC Chat Server: {0},{1}", msgTypeID, (int)msgTypeID));
        // Every id is logged above; ids not listed here are then ignored by the default branch.
        switch (msgTypeID)
        {
            case MsgTypeID.MTID_SC_LOGIN_MESSAGE_SERVER:
                {
                    LoginMessageServerRespond response;
                    if (message.getProto<LoginMessageServerRespond>(out response))
                    {
                        onLoginMessageServer(response);
                    }
                    break;
                }

            case MsgTypeID.MTID_SC_BROADCAST_CHATMESSAGE:
                {
                    ServerBroadcastChatMessage response;
                    if (message.getProto<ServerBroadcastChatMessage>(out response))
                    {
                        onReceiveChatMessage(response);
                    }
                    break;
                }
            case MsgTypeID.MTID_SC_BROADCAST_REF_BRANCH:
                {
                    ServerBroadcastRefBranch response;
                    if (message.getProto<ServerBroadcastRefBranch>(out response))
                    {
                        onReceiveBranch(response);
                    }
                    break;
                }
            case MsgTypeID.MTID_SC_SEND_DATA_RESPOND:
                {
                    SendMessageDataRespond response;
                    if (message.getProto<SendMessageDataRespond>(out response))
                    {
                        onSendMessageDataRespond(response);
                    }
                    break;
                }
            case MsgTypeID.MTID_SC_GM_PUNISH_BROADCAST_RESPOND:
                {
                    GmPunishJinYanTiRenResponse response;
                    if (message.getProto<GmPunishJinYanTiRenResponse>(out response))
                    {
                        onGmPunishJinYanTiRenResponse(response);
                    }
                    break;
                }
			case MsgTypeID.MTID_SC_GET_ALL_PEOPLE_NUMBER:
			{
				PcAndMobileAllPeopleNum response;
				if (message.getProto<PcAndMobileAllPeopleNum>(out response))
				{
					onPcAndMobileAllPeopleNum(response);
				}
				break;
			}
			case MsgTypeID.MTID_SC_GET_ROOMS_PEOPLE_NUMBER:
			{
				RoomsPeopleNumResult response;
				if (message.getProto<RoomsPeopleNumResult>(out response))
				{
					onRoomsPeopleNumResult(response);
				}
				break;
			}
            default: break;
        }
    }

	/// <summary>
	/// On success it always enters the lobby, and also enters the live room when the live scene is
	/// current and LiveView reports a chat-server login. Any other result is logged and passed to
	/// LoginManager's login request.
	/// </summary>
	private void onLoginMessageServer(LoginMessageServerRespond repsonse)
	{
        if (repsonse.verify_result == 0) // 0表示成功
        {
            SingletonBase<NetCommandsFactory>.instance.MiscCommands.EnterMessageLobbyRequest();

            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene"
               && LiveView.Instance != null && LiveView.Instance.isLoginedPCChatServer)
            {
                SingletonBase<NetCommandsFactory>.instance.MiscCommands.EnterMessageRoomRequest();
            }
        }
        else
        {
            Log.Error("Invalid ciphertext, onLoginMessageServer fail. MTID_SC_LOGIN_MESSAGE_SERVER verify_result: " + repsonse.verify_result);
            SingletonBase<LoginManager>.instance.RequestTXWQPlayerLoginByOpenQQ();
        }
	}

    private void onReceiveChatMessage(ServerBroadcastChatMessage response)
    {
        Log.Info(string.Format("onReceiveChatMessage req_uid:{0}, local_name:{1}, client_type:{2}, country:{3}, msg_content:{4}",
            response.req_uid, response.local_name, response.client_type, response.country, response.msg_content));

        // Four handlers raise this same event with different payload types, so listeners must tell
        // them apart by the payload's type.
        dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData, response);
    }

    private void onReceiveBranch(ServerBroadcastRefBranch response)
    {
        dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData, response);
    }

    private void onSendMessageDataRespond(SendMessageDataRespond response)
    {
        Log.Info("onSendMessageDataRespond " + response.ret_code);

        dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData, response);
    }

    private void onGmPunishJinYanTiRenResponse(GmPunishJinYanTiRenResponse response)
    {
        Log.Info(string.Format("onGmPunishJinYanTiRenResponse punish_type:{0}, punish_name:{1}, punish_uid:{2}", 
            response.punish_type, response.punish_name, response.punish_uid));

        dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKNotifyBroadcastTalkData, response);
    }

	/// <summary>
	/// Stores pc_pnum + mobile_pnum as the total, for example 120 + 30 = 150, then raises
	/// OnReqOnlineTotalNumber with no payload.
	/// </summary>
	private void onPcAndMobileAllPeopleNum(PcAndMobileAllPeopleNum response)
	{
        // 更新数据
		SingletonBase<AppData>.instance.SetTotalOnlinePlayerNumber(response.pc_pnum + response.mobile_pnum);

        // 更新界面
        dispatcher.Dispatch(TSDKMessageEvnet.OnReqOnlineTotalNumber);
	}

	/// <summary>
	/// The same room list goes to each of the three views that currently has an instance; views
	/// that are not open miss this update.
	/// </summary>
	private void onRoomsPeopleNumResult(RoomsPeopleNumResult response)
	{
		if(HallView.Instance != null)
		{
			HallView.Instance.responseAutoFetchOnLinePeopleNumber(response.respones_rooms);
		}
		if(LiveView.Instance != null)
		{
			LiveView.Instance.responseAutoFetchOnLinePeopleNumber(response.respones_rooms);
		}
		if(BroadcastView.Instance != null)
		{
			BroadcastView.Instance.responseAutoFetchOnLinePeopleNumber(response.respones_rooms);
		}
	}
}
