/*
 * Turns an engine chat message into ChatRspData and dispatches it as ChatFaceRsp. For room chat,
 * the body's 11-byte prefix is dropped and the reported lengths set how much is read. Other chat
 * types decode the whole body buffer.
 */
using System;
using RenviNor;
using strange.extensions.command.impl;
using sellalia;
using ZalnoMex;

public class ChatFaceRspCommand : EventCommand {
	public ChatFaceRspCommand() {
	}
 
	public override void Execute() {

		T2UMsgChatMessage chatMsg = (T2UMsgChatMessage)evt.data;
        
        ChatRspData chatRspData = new ChatRspData ();
		chatRspData.iDstPlayerId = chatMsg.iDstPlayerId;
		chatRspData.iSrcPlayerId = chatMsg.iSrcPlayerId;
        chatRspData.nType = chatMsg.nType;
        if (chatRspData.nType == (int)CT_CHAT_TYPE.CHAT_TO_ROOM_TYPE)
        {
            int bodyStart = Math.Min(11, chatMsg.messageBody.Length);
            // For example, nMsgLength 20 decodes 8 bytes from offset 11. ClampCount keeps offset
            // plus count inside the buffer and never below zero.
            chatRspData.messageBody = System.Text.Encoding.UTF8.GetString(chatMsg.messageBody, bodyStart, ClampCount(chatMsg.messageBody, bodyStart, (int)chatMsg.nMsgLength - 12));// 11,10+ '\0'
            chatRspData.nickName = System.Text.Encoding.UTF8.GetString(chatMsg.nickName, 0, ClampCount(chatMsg.nickName, 0, (int)chatMsg.nNickLen));
        }
        else
        {
            // The whole fixed buffer is decoded here, including any zero bytes after the text.
            chatRspData.messageBody = System.Text.Encoding.UTF8.GetString(chatMsg.messageBody);
            chatRspData.nickName = System.Text.Encoding.UTF8.GetString(chatMsg.nickName, 0, ClampCount(chatMsg.nickName, 0, (int)chatMsg.nNickLen));
        }
        
        chatRspData.nMsgLength = chatMsg.nMsgLength;
        chatRspData.nNickLen = chatMsg.nNickLen;
        chatRspData.nRoomID = chatMsg.nRoomID;
        chatRspData.nTableID = chatMsg.nTableID;
        chatRspData.nTalkID = chatMsg.nTalkID;
		dispatcher.Dispatch (GameCommandEvent.ChatFaceRsp, chatRspData);
	}

	/// <summary>
	/// Returns count bounded to between 0 and the bytes left after offset. For example, a 10-byte
	/// buffer with offset 11 and count 5 gives 0.
	/// </summary>
	private static int ClampCount(byte[] buffer, int offset, int count) {
		int available = Math.Max(buffer.Length - offset, 0);
		return Math.Min(Math.Max(count, 0), available);
	}
}
