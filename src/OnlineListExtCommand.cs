using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks for a page of the online friends (OnlineListEx); GlobalMeditor passes the view's whole
/// event, which is unwrapped. The answer is OnTSDKOnlineListExt.
/// </summary>
public class OnlineListExtCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        OnlineListEx req = (OnlineListEx)data;

        U2TMsgOnlineListExt msg = new U2TMsgOnlineListExt();
        msg.cmdId = (int)UnityToTSDK.OnlineListExt;
        msg.iStartIndex = req.iStartIndex;
        msg.iStepNum = req.iStepNum;
        msg.iFlag = req.iFlag;

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
