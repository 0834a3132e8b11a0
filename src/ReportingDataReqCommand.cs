/*
 * Sends a reporting request built by CGIMaker.ReportingDataMake from the event's RsportingData.
 * The struct is marshalled into unmanaged memory for TSDKService.OnTSDKMessage and freed
 * afterwards.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;
using UnityEngine;

public class ReportingDataReqCommand : EventCommand
{
    public override void Execute()
    {
        RsportingData result = (RsportingData)evt.data;

        Log.Info("RsportingData is SnsType" + result.SnsType + "SnsSubType" + result.SnsSubType);

        // A count of zero or less sends nothing, although the type values are still logged.
        if (result.RsportCount <= 0)
            return;

        U2TMsgCGIReq msgPoint = CGIMaker.ReportingDataMake(result.SnsType, result.SnsSubType, result.RsportCount);

        int size = Marshal.SizeOf(msgPoint);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);

        int rst = TSDKService.OnTSDKMessage(size, ptr);
        //Just sending the message Syccess or Fail. The response will be handled by the TSDK lib.
        Marshal.FreeHGlobal(ptr);

    }

}
