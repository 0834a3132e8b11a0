/*
 * Sends a version request by marshalling a bare command struct with id 20 into unmanaged memory,
 * passing it to TSDKService.OnTSDKMessage and freeing the block.
 */
using System;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using UnityEngine;

public class GetVersionReqCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgCommon msg;
        msg.cmdId = 20;
        int size = Marshal.SizeOf(msg);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        int tf = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
