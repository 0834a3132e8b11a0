/*
 * Builds a quick-enter-game message with fixed command and scene ids. It copies the message into
 * unmanaged memory, passes the size and pointer to TSDKService, and then frees the buffer.
 */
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
		int size = Marshal.SizeOf(tSDKMessage);
		global::System.IntPtr ptr = Marshal.AllocHGlobal(size);
		Marshal.StructureToPtr((object)tSDKMessage, ptr, false);
		TSDKService.OnTSDKMessage(size, ptr);
		Marshal.FreeHGlobal(ptr);
	}
}
