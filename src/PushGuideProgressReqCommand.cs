/*
 * Sends the guide-learn CGI message to the SDK when the progress event fires, marshalling it the
 * same way as GuideNotice.finishGuide.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

public class PushGuideProgressReqCommand : strange.extensions.command.impl.EventCommand
{
	public PushGuideProgressReqCommand()
	{
	}

	public override void Execute()
	{
		RenviNor.U2TMsgCGIReq msg = CGIMaker.GuideLearnMake();
		
		int cgiMsgLen = Marshal.SizeOf(msg);
		IntPtr ptr = Marshal.AllocHGlobal(cgiMsgLen);
		Marshal.StructureToPtr(msg, ptr, false);
		
		int ret = TSDKService.OnTSDKMessage(cgiMsgLen, ptr);
		
		// Frees the unmanaged buffer only after the SDK call has returned.
		Marshal.FreeHGlobal(ptr);
	}
}
