/*
 * Takes the PushStudyProgressReq from the event data, builds a push message from its section, node
 * and step, and sends it to TSDKService through a temporary unmanaged buffer.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;


public class PushStudyProgressReqCommand : EventCommand 
{
    public override void Execute()
    {
        //收取数据
        PushStudyProgressReq progress = (PushStudyProgressReq)evt.data;

        // The argument order here is section, node, step.
        U2TMsgCGIReq msg = CGIMaker.PushStudyProgressMake(progress.studysection, progress.studynode, progress.studystep);
        int iSize = Marshal.SizeOf(msg);
        System.IntPtr iIntPtr = Marshal.AllocHGlobal(iSize);
        Marshal.StructureToPtr(msg, iIntPtr, false);
        int iRet = TSDKService.OnTSDKMessage(iSize, iIntPtr);
        Marshal.FreeHGlobal(iIntPtr);
    }
}
