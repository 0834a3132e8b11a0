using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The chat lines that BroadChatManager keeps for the session: the live room's chat (m_ChatList,
/// shown by the live chat view), the lobby's and the private ones; a line put in a list is also
/// announced to the views that listen.
/// </summary>
public class BroadcastChatInfo
{
    /// <summary>The live room's lines, oldest first.</summary>
    public List<ChatInfo> m_ChatList = new List<ChatInfo>();

    public List<ChatInfo> LobbyChatList = new List<ChatInfo>();

    public List<ChatInfo> PrivateChatList = new List<ChatInfo>();

    /// <summary>The texts of the branches added to the guide list.</summary>
    private List<string> m_BranchList = new List<string>();

    public event Action<ChatInfo> OnReceiveLobbyChatInfo;

    public event Action<ChatInfo> OnReceiveRoomChatInfo;

    public event Action<ChatInfo> OnReceivePrivateChatInfo;

    public event Action<ChatInfo> OnReceiveRedPacket;

    /// <summary>The local player's own line, as the server confirmed it (its view shows it itself).</summary>
    public void AddMyMessageRsp(ChatInfo info)
    {
        info.isMySay = 1;
        m_ChatList.Add(info);
    }

    public void AddRoomChatInfo(ChatInfo info)
    {
        m_ChatList.Add(info);
        if (OnReceiveRoomChatInfo != null)
        {
            OnReceiveRoomChatInfo(info);
        }
        NotifyRedPacket(info);
    }

    public void AddLobbyChatInfo(ChatInfo info)
    {
        LobbyChatList.Add(info);
        if (OnReceiveLobbyChatInfo != null)
        {
            OnReceiveLobbyChatInfo(info);
        }
        NotifyRedPacket(info);
    }

    public void AddPrivateChatInfo(ChatInfo info)
    {
        PrivateChatList.Add(info);
        if (OnReceivePrivateChatInfo != null)
        {
            OnReceivePrivateChatInfo(info);
        }
    }

    private void NotifyRedPacket(ChatInfo info)
    {
        if (info.iType == ChatInfo.Type.RedPacket && OnReceiveRedPacket != null)
        {
            OnReceiveRedPacket(info);
        }
    }

    /// <summary>
    /// A line from the PC chat server (MiscNetEvents / TransitOtherNetEvents, as
    /// OnTSDKNotifyBroadcastTalkData): a chat or voice line, a reference branch or a red packet goes
    /// to the private list when it has a target, to the lobby's for room 0, else to the live room's.
    /// Returns the notice for the live chat (its show) when the line went to the live room, else null.
    /// </summary>
    public T2UMsgNotifyBroadcastTalkRsp AddNotifyTalk(object msg)
    {
        ChatInfo info = new ChatInfo();
        int roomid;
        bool isPrivate = false;
        proto.ServerBroadcastChatMessage chat = msg as proto.ServerBroadcastChatMessage;
        proto.ServerBroadcastRefBranch branch = msg as proto.ServerBroadcastRefBranch;
        proto.PostRedPacketResponse packet = msg as proto.PostRedPacketResponse;
        if (chat != null)
        {
            SetPlayer(info, chat.req_uid, chat.local_name, chat.foreign_name, chat.user_grade, chat.country, chat.client_type);
            info.msg_content = chat.msg_content ?? string.Empty;
            if (chat.type == 2 && chat.t_buffer != null)
            {
                proto.ExtendedChatMessageData voice = ProtoBuf.Serializer.Deserialize<proto.ExtendedChatMessageData>(new MemoryStream(chat.t_buffer));
                info.iType = ChatInfo.Type.Voice;
                info.voice_fileid = voice.voicemsg_fileid;
                info.voice_seconds = voice.voicemsg_seconds ?? 0;
                info.m_chatPlayerInfo.occupation = voice.occupation ?? 0;
            }
            roomid = chat.roomid;
            isPrivate = chat.target_uid.HasValue && chat.target_uid.Value != 0;
        }
        else if (branch != null)
        {
            SetPlayer(info, branch.req_uid, branch.local_name, branch.foreign_name, branch.user_grade, branch.country, branch.client_type);
            info.iType = ChatInfo.Type.RefBranch;
            info.set_piece_branch = branch.set_piece_branch;
            info.branch_num = branch.branch_num ?? 0;
            info.msg_content = info.m_chatPlayerInfo.szNick;
            roomid = branch.roomid;
        }
        else if (packet != null)
        {
            proto.RedPacketUserInfo sender = packet.sender_info ?? new proto.RedPacketUserInfo();
            SetPlayer(info, sender.uid, sender.nick_name, sender.user_name, sender.grade ?? 0, sender.country ?? 0, sender.client_type ?? 0);
            info.iType = ChatInfo.Type.RedPacket;
            info.msg_content = packet.tips ?? string.Empty;
            info.redPacketID = packet.id;
            info.redPacketMoney = packet.total_money;
            info.redPacketRoomid = packet.room_no;
            roomid = packet.room_no;
        }
        else
        {
            return null;
        }
        if (isPrivate)
        {
            AddPrivateChatInfo(info);
            return null;
        }
        if (roomid == 0)
        {
            AddLobbyChatInfo(info);
            return null;
        }
        AddRoomChatInfo(info);
        T2UMsgNotifyBroadcastTalkRsp rsp = new T2UMsgNotifyBroadcastTalkRsp();
        rsp.iShowID = LiveInfo.IShowID;
        return rsp;
    }

    private static void SetPlayer(ChatInfo info, long uid, string nick, string globalName, int grade, int country, int clientType)
    {
        info.m_chatPlayerInfo.dwUid = (uint)uid;
        info.m_chatPlayerInfo.szNick = nick ?? string.Empty;
        // The name a line shows: the foreign name, else the nick (a mobile client sends no foreign
        // name: nothing sets User.englishname).
        info.m_chatPlayerInfo.GlobalName = string.IsNullOrEmpty(globalName) ? info.m_chatPlayerInfo.szNick : globalName;
        info.m_chatPlayerInfo.grade = grade;
        info.m_chatPlayerInfo.country = country;
        info.m_chatPlayerInfo.iClientType = clientType;
        info.isMySay = uid == PlayerLoginDataMgr.GetInstance().GetLoginDataUin() ? 1 : 0;
    }

    public void AddBranchInfo(string msg)
    {
        m_BranchList.Add(msg);
    }

    /// <summary>Leaving a live room: its lines and branches go.</summary>
    public void ClearRoomChatData()
    {
        m_ChatList.Clear();
        m_BranchList.Clear();
    }

    /// <summary>The room's text lines, one a line, as "nick: text".</summary>
    public string GetAllChatContext()
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < m_ChatList.Count; i++)
        {
            ChatInfo info = m_ChatList[i];
            if (info.iType == ChatInfo.Type.Word && !string.IsNullOrEmpty(info.msg_content))
            {
                sb.Append(info.m_chatPlayerInfo.szNick).Append(": ").Append(info.msg_content).Append('\n');
            }
        }
        return sb.ToString();
    }

    /// <summary>Logging out: every list is emptied.</summary>
    public void Reset()
    {
        ClearRoomChatData();
        LobbyChatList.Clear();
        PrivateChatList.Clear();
    }
}
