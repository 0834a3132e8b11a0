/*
 * Builds the study-progress request with CGIMaker and hands it to TSDKService as a struct copied
 * into unmanaged memory.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;


public class GetStudyProgressReqCommand : EventCommand 
{
    public override void Execute()
    {
        U2TMsgCGIReq msg = CGIMaker.GetStudyProgressMake();
        
        int iSize = Marshal.SizeOf(msg);
        System.IntPtr iIntPtr = Marshal.AllocHGlobal(iSize);
        Marshal.StructureToPtr(msg, iIntPtr, false);
        int iRet = TSDKService.OnTSDKMessage(iSize, iIntPtr);
        // The buffer is released as soon as OnTSDKMessage returns.
        Marshal.FreeHGlobal(iIntPtr);
    }
}
