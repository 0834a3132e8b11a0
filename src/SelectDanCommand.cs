using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;
using UnityEngine;
/// <summary>
/// 选择段位
/// </summary>
public class SelectDanCommand : EventCommand
{
    public override void Execute()
    {
        SelectDan data = (SelectDan)evt.data;
        // The rank choice becomes a CGI request; its native copy is freed as soon as OnTSDKMessage
        // returns.
        U2TMsgCGIReq msgPoint = CGIMaker.SelectDanMake(data.dan,  data.drop, data.neverlearned);
        int size = Marshal.SizeOf(msgPoint);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msgPoint, ptr, false);  
        int rst = TSDKService.OnTSDKMessage(size, ptr);
        //Just sending the message Syccess or Fail. The response will be handled by the TSDK lib.
        Marshal.FreeHGlobal(ptr);
    }
}
