/*
 * Builds chat-server requests and passes them to NetCommands.Send on the connection given at
 * construction. Each request copies the current user, server and room values from the base getters
 * at call time, logs its main fields, and is serialized by Send. The login reply is handled in
 * MiscNetEvents, which follows a successful login with EnterMessageLobbyRequest and, in the live
 * scene, EnterMessageRoomRequest. Overloads without a room id use LiveInfo.PCRoomID.
 */
using UnityEngine;
using System.Collections.Generic;

using DotNetClient;
using sellalia;
using proto;
using SetPieceBranch = proto.SetPieceBranch;
using ProtoBuf;
using System.IO;

public class MiscCommands : NetCommands
{
	public MiscCommands(NetConnection con) : base(con) 
	{
	}

	private int getCreateGameTime()
	{
		return LiveInfo.CreateTime;
	}

	/// <summary>
	/// Sends only the type id, with an empty payload.
	/// </summary>
	public void LoginMobileLobby()
	{
		Send(MsgTypeID.MTID_CS_LOGIN_MOBILE_LOBBY);
	}
	
	/// <summary>
	/// Sends the uid, client type, server id and ciphertext from UserInfoData, plus vip flag,
	/// occupation and grade; on a nonzero verify_result, MiscNetEvents logs it and calls
	/// LoginManager's login request.
	/// </summary>
	public void LoginMessageServerRequest()
	{
        LoginMessageServerRequest loginRequest = new LoginMessageServerRequest();
		loginRequest.login_uid = getUid();
		loginRequest.client_type = getClientType();
		loginRequest.serverid = getServerId();
        loginRequest.ciphertext = getCiphertext();

        UserPropertyInfo userProperty = new UserPropertyInfo();
        userProperty.user_vip_flag = getUserVipFlag();
        userProperty.user_occ = getOccupation();
        userProperty.user_grade = getUserGrade();
        loginRequest.userpro = userProperty;

        Log.Info(string.Format("LoginMessageServerRequest login_uid:{0}, client_type:{1}, serverid:{2}", 
            loginRequest.login_uid, loginRequest.client_type, loginRequest.serverid));
		Send<LoginMessageServerRequest>(MsgTypeID.MTID_CS_LOGIN_MESSAGE_SERVER, loginRequest);
	}
	
	public void LogoutMessageServerRequest()
	{
		LogoutMessageServerRequest logoutRequest = new LogoutMessageServerRequest();
		logoutRequest.logout_uid = getUid();
		logoutRequest.client_type = getClientType();
		Send<LogoutMessageServerRequest>(MsgTypeID.MTID_CS_LOGOUT_MESSAGE_SERVER, logoutRequest);
	}

	/// <summary>
	/// The lobby is entered through the same request as a real room, with room id 0.
	/// </summary>
	public void EnterMessageLobbyRequest()
	{
		EnterMessageRoomRequest(0);
	}
	
	public void EnterMessageRoomRequest()
	{
		EnterMessageRoomRequest(getRoomId());
	}

	/// <summary>
	/// create_time comes from LiveInfo.CreateTime and is sent with every entry, the lobby included.
	/// </summary>
	private void EnterMessageRoomRequest(int roomid)
	{
		EnterMessageRoomRequest enterRequest = new EnterMessageRoomRequest();
		enterRequest.req_uid = getUid();
		enterRequest.serverid = getServerId();
		enterRequest.roomid = roomid;
        enterRequest.client_type = getClientType();
        enterRequest.create_time = getCreateGameTime();

        Log.Info(string.Format("EnterMessageRoomRequest req_uid:{0}, serverid:{1}, roomid:{2}, client_type:{3}, create_time:{4}",
            enterRequest.req_uid, enterRequest.serverid, enterRequest.roomid, enterRequest.client_type, enterRequest.create_time));
		Send<EnterMessageRoomRequest>(MsgTypeID.MTID_CS_ENTER_MESSAGE_ROOM, enterRequest);
	}
	
	public void LeaveMessageRoomRequest()
	{
		LeaveMessageRoomRequest leaveRequest = new LeaveMessageRoomRequest();
		leaveRequest.req_uid = getUid();
		leaveRequest.roomid = getRoomId();
		leaveRequest.client_type = getClientType();
		Send<LeaveMessageRoomRequest>(MsgTypeID.MTID_CS_LEAVE_MESSAGE_ROOM, leaveRequest);
	}

	public void SendWordToMessageRequest(string msgContent)
	{
		SendWordToMessageRequest(getRoomId(), msgContent);
	}

	/// <summary>
	/// Text chat uses type 1 with msg_content filled and no t_buffer; the sender's country, names
	/// and grade are copied in alongside the text.
	/// </summary>
	public void SendWordToMessageRequest(int roomid, string msgContent)
	{
		SendChatMessageRequest sendRequest = new SendChatMessageRequest();
		sendRequest.req_uid = getUid();
		sendRequest.serverid = getServerId();
		sendRequest.roomid = roomid;
        sendRequest.client_type = getClientType();
        sendRequest.country = getCountry();
        sendRequest.local_name = getLocalName();
		sendRequest.foreign_name = getForeignName();
        sendRequest.user_grade = getUserGrade();
		sendRequest.type = 1;
		sendRequest.msg_content = msgContent;

        Log.Info(string.Format("SendWordToMessageRequest req_uid:{0}, local_name:{1}, foreign_name:{2}, reqserverid:{3}, roomid:{4}, client_type:{5}, msg_content:{6}",
            sendRequest.req_uid, sendRequest.local_name, sendRequest.foreign_name, sendRequest.serverid, sendRequest.roomid, sendRequest.client_type, sendRequest.msg_content));
		Send<SendChatMessageRequest>(MsgTypeID.MTID_CS_SEND_CHAT_TO_MESSAGE, sendRequest);
	}

	public void SendVoiceToMessageRequest(string voiceid, bool bPermanent, int seconds)
	{
		SendVoiceToMessageRequest(getRoomId(), voiceid, bPermanent, seconds);
	}

	/// <summary>
	/// Voice chat uses type 2 and leaves msg_content empty. The file id, permanence flag and length
	/// in seconds are packed into an ExtendedChatMessageData, protobuf-serialized and carried as
	/// raw bytes in t_buffer, so receivers must deserialize t_buffer as that type.
	/// </summary>
	public void SendVoiceToMessageRequest(int roomid, string voiceid, bool bPermanent, int seconds)
	{
		SendChatMessageRequest sendRequest = new SendChatMessageRequest();
		sendRequest.req_uid = getUid();
		sendRequest.serverid = getServerId();
		sendRequest.roomid = roomid;
        sendRequest.client_type = getClientType();
        sendRequest.country = getCountry();
        sendRequest.local_name = getLocalName();
        sendRequest.foreign_name = getForeignName();
        sendRequest.user_grade = getUserGrade();
		sendRequest.type = 2;

		ExtendedChatMessageData extendedMessage = new ExtendedChatMessageData();
		extendedMessage.voicemsg_fileid = voiceid;
		extendedMessage.is_permanent = bPermanent;
		extendedMessage.voicemsg_seconds = seconds;

		MemoryStream ms = new MemoryStream();
		Serializer.Serialize<ExtendedChatMessageData>(ms, extendedMessage);
		sendRequest.t_buffer = ms.ToArray();

        Log.Info(string.Format("SendVoiceToMessageRequest req_uid:{0}, local_name:{1}, foreign_name:{2}, serverid:{3}, roomid:{4}, client_type:{5}, voicemsg_fileid:{6}",
            sendRequest.req_uid, sendRequest.local_name, sendRequest.foreign_name, sendRequest.serverid, sendRequest.roomid, sendRequest.client_type, voiceid));

        Send<SendChatMessageRequest>(MsgTypeID.MTID_CS_SEND_CHAT_TO_MESSAGE, sendRequest);
	}

    public void SendRefBranchToMessageRequest(SetPieceBranch setPieceBranch)
    {
        SendRefBranchToMessageRequest(getRoomId(), setPieceBranch);
    }

    /// 棋谱分支上传
    public void SendRefBranchToMessageRequest(int roomid, SetPieceBranch setPieceBranch)
    {
        SendRefBranchToMessageRequest sendRequest = new SendRefBranchToMessageRequest();
        sendRequest.req_uid = getUid();
        sendRequest.serverid = getServerId();
        sendRequest.roomid = roomid;
        sendRequest.client_type = getClientType();
        sendRequest.country = getCountry();
        sendRequest.local_name = getLocalName();
        sendRequest.foreign_name = getForeignName();
        sendRequest.user_grade = getUserGrade();
        // The branch object is embedded as is, branch_type is fixed at 2, and game_no is read
        // through RoomManage.getLiveRoom(), so a live room must exist when this is called.
        sendRequest.set_piece_branch = setPieceBranch;
        sendRequest.branch_type = 2;
        sendRequest.game_no = getGameNo();

        Log.Info(string.Format("SendRefBranchToMessageRequest req_uid:{0}, local_name:{1}, foreign_name:{2}, serverid:{3}, roomid:{4}, client_type:{5}",
            sendRequest.req_uid, sendRequest.local_name, sendRequest.foreign_name, sendRequest.serverid, sendRequest.roomid, sendRequest.client_type));

        Send<SendRefBranchToMessageRequest>(MsgTypeID.MTID_CS_SEND_REF_BRANCH_TO_MESSAGE, sendRequest);
    }

	public void RequestGetAllPeopleNumber()
	{
		Send(MsgTypeID.MTID_CS_GET_ALL_PEOPLE_NUMBER);
	}

	/// <summary>
	/// Plain pair of server id and room id, used as input to RequestGetRoomsPeopleNums.
	/// </summary>
	public class RoomPair
	{
		public int serverid;
		public int roomid;

		public RoomPair(int _serverid, int _roomid)
		{
			serverid = _serverid;
			roomid = _roomid;
		}
	}

	/// <summary>
	/// Wraps a single pair in a one-element list.
	/// </summary>
	public void RequestGetRoomsPeopleNums(RoomPair pair)
	{
		List<RoomPair> list = new List<RoomPair>();
		list.Add(pair);

		RequestGetRoomsPeopleNums(list);
	}
	
	/// <summary>
	/// Adds one RoomIdentifier per pair, in list order. An empty list still sends a request with no
	/// rooms. The reply comes back as MTID_SC_GET_ROOMS_PEOPLE_NUMBER and is handed to the open
	/// views.
	/// </summary>
	public void RequestGetRoomsPeopleNums(List<RoomPair> list)
	{
		ReqGetRoomsPeopleNums requestMsg = new ReqGetRoomsPeopleNums();
		
		for(int i = 0, size = list.Count; i < size; ++i)
		{
			RoomIdentifier roomId = new RoomIdentifier();
			roomId.serverid = list[i].serverid;
			roomId.roomid = list[i].roomid;
			
			requestMsg.req_rooms.Add(roomId);
		}
		
		Send(MsgTypeID.MTID_CS_GET_ROOMS_PEOPLE_NUMBER, requestMsg);
	}
}
