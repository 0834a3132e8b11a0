/*
 * Turns a purchase request into a native buy-by-diamond message. The item id from evt.data goes to
 * CGIMaker, and the resulting struct is marshalled into unmanaged memory, handed to
 * TSDKService.OnTSDKMessage and then freed.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using System.Runtime.InteropServices;
using System;
using UnityEngine;

public class BuyGoodsCommand : EventCommand { 
	public override void Execute()
	{
        Log.Info("onCtLoginHanlder_Called");
        // evt.data must hold a boxed int; any other type throws InvalidCastException here.
        int itemId = (int)evt.data;
        RenviNor.U2TMsgCGIReq mc = CGIMaker.BuyItemByDiamondMake(itemId);

        int msgLength = Marshal.SizeOf(mc);
        IntPtr pBlock = Marshal.AllocHGlobal(msgLength);
        Marshal.StructureToPtr(mc, pBlock, false);
        int iRet = TSDKService.OnTSDKMessage(msgLength, pBlock);
        Marshal.FreeHGlobal(pBlock);
	}
}
