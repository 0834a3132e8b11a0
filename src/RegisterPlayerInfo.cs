using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Registers the player under the chosen name (answer: OnCGIRegisterPlayerInfo). GlobalMeditor passes RegisterView's whole event, whose data is the name.
/// </summary>
public class RegisterPlayerInfo : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        U2TMsgCGIReq cmd = CGIMaker.RegisterPlayerInfoMake((string)data, UserInfoData.instance.self.gender);
        int size = Marshal.SizeOf(cmd);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(cmd, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
