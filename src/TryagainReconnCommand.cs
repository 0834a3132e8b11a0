/*
 * Five StrangeIoC event commands. UserReadyRspCommand and UserEnterCommand re-dispatch what they
 * receive under a game event. UserOffLineRspCommand marks the opponent offline in the room before
 * dispatching. UserReadyCommand and TryagainReconnCommand each build a T2UMsgReadyMessage with
 * their own cmdId, copy it into unmanaged memory, and pass the pointer and size to
 * TSDKService.OnTSDKMessage before freeing the memory.
 */
using sellalia;
using ZalnoMex;
using System;
using RenviNor;
using UnityEngine;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

/// <summary>
/// Ready Packet
/// </summary>
public class UserReadyRspCommand : EventCommand
{
	public UserReadyRspCommand() : base()
	{
	}
	public override void Execute()
	{
		// Forwards the whole evt object, not evt.data as UserEnterCommand does.
		dispatcher.Dispatch(GameCommandEvent.UserReadyRsp, evt);
	}
}
/// <summary>
/// User Ready Command
/// </summary>
public class UserReadyCommand : EventCommand
{
	public UserReadyCommand() : base()
	{

	}
	public override void Execute()
	{
		RenviNor.T2UMsgReadyMessage readyMessage = new RenviNor.T2UMsgReadyMessage();
		readyMessage.cmdId = 101;
		int size = Marshal.SizeOf(readyMessage);
		// The unmanaged buffer is freed right after OnTSDKMessage returns, so the pointer is valid
		// only during that call.
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Marshal.StructureToPtr(readyMessage, ptr, false);
		int nResult = RenviNor.TSDKService.OnTSDKMessage(size, ptr);
		Marshal.FreeHGlobal(ptr);
		Log.Debug("RoomSitDownCommand:SendReadyRequest");
	}
}

/// <summary>
/// User Offline Rsp Command
/// </summary>
public class UserOffLineRspCommand : EventCommand
{
	public UserOffLineRspCommand() : base()
	{

	}
	public override void Execute()
	{
		// The opponent (view seat 1) is passed as the offline player, together with the local
		// player's uin.
		RoomManage.getRoomInstance().OnOffline(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).playerUin, PlayerDataMgr.GetInstance().GetSelfPlayerUin());
		dispatcher.Dispatch(GameCommandEvent.UserOffLineRsp);
	}
}
/// <summary>
/// Try Again Reconn
/// </summary>
public class TryagainReconnCommand : EventCommand
{
	public TryagainReconnCommand() : base()
	{

	}
	public override void Execute()
	{
		Log.Info("TryagainReconnCommand...");
		RenviNor.T2UMsgReadyMessage readyMessage = new RenviNor.T2UMsgReadyMessage();
		// Same steps as UserReadyCommand, with command id 110 instead of 101.
		readyMessage.cmdId = 110;
		int size = Marshal.SizeOf(readyMessage);
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Marshal.StructureToPtr(readyMessage, ptr, false);
		int nResult = RenviNor.TSDKService.OnTSDKMessage(size, ptr);
		Marshal.FreeHGlobal(ptr);
	}

}


/// <summary>
/// User Enter Command
/// </summary>
public class UserEnterCommand : EventCommand
{
	public UserEnterCommand() : base()
	{

	}
	
	public override void Execute()
	{
		// Only evt.data is forwarded with UserEnter.
		dispatcher.Dispatch(GameCommandEvent.UserEnter, evt.data);
	}
}
