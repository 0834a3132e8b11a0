/*
 * Builds a buy-item request with CGIMaker.BuyItemByBeanMake and copies it into unmanaged memory
 * sized by Marshal.SizeOf. It then passes the pointer and size to TSDKService.OnTSDKMessage and
 * frees the buffer once that call returns.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.context.api;

// 账户支付
public class ConsumeGoldCommand : EventCommand
{
	public ConsumeGoldCommand()
		: base()
	{
	}
	
	public override void Execute()
	{
        RenviNor.U2TMsgCGIReq cgibuymsg = CGIMaker.BuyItemByBeanMake();
        int structSize = Marshal.SizeOf(cgibuymsg);
        IntPtr pStruct = Marshal.AllocHGlobal(structSize);
        Marshal.StructureToPtr(cgibuymsg, pStruct, false);
        int result = TSDKSDK.TSDKService.OnTSDKMessage(structSize, pStruct);
        Marshal.FreeHGlobal(pStruct);
    }
}
