using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.command.impl;

public class StartCombatCommand : EventCommand
{
	public override void Execute()
	{
		RenviNor.U2TMsgQuickEnterGame tSDKMessage = default(RenviNor.U2TMsgQuickEnterGame);
		tSDKMessage.cmdId = 80;
		tSDKMessage.sceneId = 13369;
		int num = Marshal.SizeOf(tSDKMessage);
		// The message is copied to unmanaged memory for TSDKService and freed as soon as the call
		// returns.
		global::System.IntPtr ptr = Marshal.AllocHGlobal(num);
		Marshal.StructureToPtr((object)tSDKMessage, ptr, false);
		int num2 = TSDKService.OnTSDKMessage(num, ptr);
		Marshal.FreeHGlobal(ptr);
	}
}
