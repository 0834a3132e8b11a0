/*
 * Turns a friend-invite request into the fixed-layout native message the TSDK expects, and relays
 * the TSDK's reply and notification messages as events. The request command encodes the strings as
 * UTF-8 into fixed buffers, marshals the struct to unmanaged memory, passes the pointer to
 * TSDKService and frees it afterwards.
 */
using UnityEngine;
using strange.extensions.command.impl;
using System;
using System.Runtime.InteropServices;
using RenviNor;
using System.Text;

/// <summary>
/// Managed request data carried in the event; the command below encodes and copies its strings.
/// </summary>
public class U2TMsgTransToClient
{
	public string szTransparent;
	public int iClientType;
	public int iServiceTag;
	public string szMsg;
	public uint RecvUin;
}
public class InviteFriendplayRequestCommand : EventCommand
{
	public override void Execute ()
	{
		U2TMsgTransToClient InfoReq = (U2TMsgTransToClient)this.evt.data;
		U2TMsgTransToClientMsg transToClient = new U2TMsgTransToClientMsg();
		transToClient.cmdId = 730;

		byte[] szTransparent = System.Text.Encoding.UTF8.GetBytes(InfoReq.szTransparent);
        transToClient.nTransparentLen = (short)szTransparent.Length;
		// Text that encodes to more than 256 bytes makes Buffer.BlockCopy throw, because this
		// buffer is fixed in size.
		transToClient.szTransparent = new byte[256];
        Buffer.BlockCopy(szTransparent, 0, transToClient.szTransparent, 0, transToClient.nTransparentLen);

		transToClient.iGameID = GameDefine.GameId;
		transToClient.iClientType = InfoReq.iClientType;
		transToClient.iServiceTag = InfoReq.iServiceTag;

		byte[] szMsg = System.Text.Encoding.UTF8.GetBytes(InfoReq.szMsg);
		transToClient.nMsgLen = (short)szMsg.Length;
        // The same limit applies here, at 20480 bytes.
        transToClient.szMsg = new byte[20480];
        Buffer.BlockCopy(szMsg, 0, transToClient.szMsg, 0, transToClient.nMsgLen);

		transToClient.dwRecvUin = InfoReq.RecvUin;
		
        int size = Marshal.SizeOf(transToClient);//获得结构体占用字节大小    
		IntPtr ptr = Marshal.AllocHGlobal(size);//为结构体分配内存空间  
		Marshal.StructureToPtr(transToClient, ptr, false);//将结构体拷到分配好的内存空间

		int ret = TSDKService.OnTSDKMessage(size, ptr);//调用tsdk

        // The unmanaged block lives only for the OnTSDKMessage call.
        Marshal.FreeHGlobal(ptr);
	}
}
/// <summary>
/// Relays the TSDK's invite reply to views as InviteFriendRsp.
/// </summary>
public class InviteFriendplayRspCommand : EventCommand
{
	public override void Execute ()
	{
		T2UMsgTransToClientMsg InfoRsp =(T2UMsgTransToClientMsg)this.evt.data;//获取tsdk返回值
		//向界面发送事件
		dispatcher.Dispatch(OnlineFriendsCommandEvent.InviteFriendRsp,InfoRsp);
    }
}

/// <summary>
/// Relays transfer notifications as a global event.
/// </summary>
public class NotifyInviteFriendRspCommand : EventCommand
{
	public override void Execute ()
	{
		T2UMsgNotifyTransToClientMsg InfoRsp =(T2UMsgNotifyTransToClientMsg)this.evt.data;//获取tsdk返回值
		Log.Info ("OnNotifyTransToClientMsg cmd");
		dispatcher.Dispatch(GlobalCommandEvent.NotifyTransToClientMsg,InfoRsp);
	}
}
