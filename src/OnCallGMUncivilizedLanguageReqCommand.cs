/*
 * Turns the event's call-GM data into a request through CGIMaker, copies that struct into
 * unmanaged memory sized by Marshal.SizeOf, and passes the length and pointer to TSDKService.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using RenviNor;
using sellalia;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class OnCallGMUncivilizedLanguageReqCommand : EventCommand
{

	public OnCallGMUncivilizedLanguageReqCommand()
	{
	}

    public override void Execute()
	{
        U2TCGICallGM tempData = (U2TCGICallGM)evt.data;
        RenviNor.U2TMsgCGIReq pstCGICallGM = CGIMaker.InitCallGMJsonData(tempData);
        
        int nLen = Marshal.SizeOf(pstCGICallGM);
        IntPtr p = Marshal.AllocHGlobal(nLen);
        Marshal.StructureToPtr(pstCGICallGM, p, false);
        int iRet = TSDKService.OnTSDKMessage(nLen, p);
        // The buffer is freed as soon as the call returns, so OnTSDKMessage must not keep the
        // pointer.
        Marshal.FreeHGlobal(p);
        Log.Info("OnCallGMUncivilizedLanguageReqCommand Cmd end");
	}
}
