/*
 * Sends a chat or face message to the engine. The body is prefixed with eleven spaces, and its
 * UTF-8 bytes and byte count are copied into a 1024-byte buffer. The request is marshalled to
 * TSDKService and freed afterwards.
 */
using System;
using RenviNor;
using strange.extensions.command.impl;
using sellalia;

public class ChatFaceCommand : EventCommand {
	public ChatFaceCommand() {
	}
 
	public override void Execute() {
		ChatReqData evtdata = (ChatReqData)evt.data;
        // ChatFaceRspCommand skips the first 11 bytes of room chat, and these spaces fill them.
        evtdata.messageBody = "           " + evtdata.messageBody;
		U2TMsgChatMessage chatMsg = new U2TMsgChatMessage ();
		chatMsg.cmdId = (int)TSDK_ENGINE_CMD.U2T_MSG_CHAT_REQ;
		chatMsg.nTalkID = evtdata.nTalkID;
		chatMsg.nType = evtdata.nType;
        Log.Info("ChatFaceCommand: " + evtdata.messageBody);
        chatMsg.msgBodyLen = System.Text.Encoding.UTF8.GetBytes(evtdata.messageBody).Length;
        chatMsg.messageBody = new byte[1024];
        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(evtdata.messageBody);
		// The encoded body, prefix included, must fit in 1024 bytes, or BlockCopy throws.
		Buffer.BlockCopy (buffer,0,chatMsg.messageBody,0, buffer.Length);
		int size = System.Runtime.InteropServices.Marshal.SizeOf (chatMsg);
		IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal (size);    
		System.Runtime.InteropServices.Marshal.StructureToPtr (chatMsg, intPtr, false);  

		int iRet = TSDKService.OnTSDKMessage(size , intPtr);
		System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr); 
	}
}
