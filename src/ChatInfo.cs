using System;
using UnityEngine;

/// <summary>
/// One line of a chat list (room, broadcast, lobby or guide chat): what kind of line it is, who
/// said it and what it holds (text, voice message, reference branch or red packet).
/// </summary>
public class ChatInfo
{
    public enum Type
    {
        Word,
        Voice,
        Prompt,
        RefBranch,
        RedPacket,
        GuideWord,
        GuideVoice,
        GuideRefBranch,
        GuideGameResult,
        GuideSQUserWord,
        GuideSQUserVoice
    }

    /// <summary>
    /// The page a line is shown on.
    /// </summary>
    public enum ShowPage
    {
        Hall,
        HallView,
        ChatPanelView
    }

    /// <summary>
    /// The speaker of a line.
    /// </summary>
    public class ChatPlayerInfo
    {
        public uint dwUid;
        public string szNick = string.Empty;
        public string GlobalName = string.Empty;
        public int grade;
        public int country;
        public int occupation;
        public int iClientType;
    }

    public Type iType = Type.Word;
    public ShowPage showPage = ShowPage.Hall;
    public ChatPlayerInfo m_chatPlayerInfo = new ChatPlayerInfo();
    public string msg_content = string.Empty;
    public Color32 txt_color = new Color32(255, 255, 255, 255);
    public bool txt_bold;
    /// <summary>
    /// 1 when the local player said it.
    /// </summary>
    public int isMySay;
    public DateTime receiveTime = DateTime.Now;

    public string voice_fileid = string.Empty;
    public bool is_permanent;
    public int voice_seconds;

    public proto.SetPieceBranch set_piece_branch;
    public int branch_num;

    public long redPacketID;
    public int redPacketRoomid;
    public long redPacketMoney;
    public bool redPacketClicked;

    /// <summary>
    /// A line is shown only when it holds what its kind needs: a voice file for voice lines, a
    /// branch for reference branches, a packet id for red packets, and text for the rest.
    /// </summary>
    public bool IsValid
    {
        get
        {
            switch (iType)
            {
                case Type.Voice:
                case Type.GuideVoice:
                case Type.GuideSQUserVoice:
                    return !string.IsNullOrEmpty(voice_fileid);
                case Type.RefBranch:
                    return set_piece_branch != null;
                case Type.RedPacket:
                    return redPacketID != 0;
                default:
                    return !string.IsNullOrEmpty(msg_content);
            }
        }
    }

    /// <summary>
    /// The guide-list line of one rich comment of a move: a voice or word line, said by the
    /// comment's user when it names one.
    /// </summary>
    public static ChatInfo FromRichComment(sellalia.SP_RichComment comment)
    {
        ChatInfo info = new ChatInfo();
        bool voice = comment.m_eType == sellalia.SP_RICHCOMMENT_T.SP_RICHCOMMENT_VOICEMSG;
        bool user = comment.m_clsSQUserInfo.m_n64ID != 0;
        if (voice)
        {
            info.iType = user ? ChatInfo.Type.GuideSQUserVoice : ChatInfo.Type.GuideVoice;
            info.voice_fileid = comment.m_clsVoiceMsgData.m_wstrFileID;
            info.voice_seconds = comment.m_clsVoiceMsgData.m_nTimeSeconds;
        }
        else
        {
            info.iType = user ? ChatInfo.Type.GuideSQUserWord : ChatInfo.Type.GuideWord;
            info.msg_content = comment.m_wstrComment;
        }
        if (user)
        {
            info.m_chatPlayerInfo.dwUid = (uint)comment.m_clsSQUserInfo.m_n64ID;
            info.m_chatPlayerInfo.szNick = comment.m_clsSQUserInfo.m_wstrNameGradeLinkTxt;
            info.m_chatPlayerInfo.grade = comment.m_clsSQUserInfo.m_nGrade;
            info.m_chatPlayerInfo.occupation = comment.m_clsSQUserInfo.m_nOccupation;
        }
        return info;
    }
}
