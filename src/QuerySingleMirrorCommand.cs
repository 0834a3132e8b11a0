using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks for the mirror (profile) of the users in QuerySingleMirror; a view's whole event is
/// unwrapped.
/// </summary>
public class QuerySingleMirrorCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        QuerySingleMirror req = (QuerySingleMirror)data;

        U2TMsgQuerySingleMirror msg = new U2TMsgQuerySingleMirror();
        msg.cmdId = (int)UnityToTSDK.QuerySingleMirror;
        msg.szTransparent = new byte[256];
        msg.Uin = new uint[1000];
        for (int i = 0; i < req.iQueryUinNum && i < msg.Uin.Length; i++)
        {
            msg.Uin[i] = req.uin[i];
            msg.iQueryUinNum++;
        }
        msg.ElementFieldID = new int[16];

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
