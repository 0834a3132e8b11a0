/*
 * Builds a voice-room-data request for the current show and passes it to TSDKService as a raw
 * unmanaged buffer.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using System.Runtime.InteropServices;

public class RequestVoiceRoomDataCommand : EventCommand {
    public override void Execute() {
        Log.Info("RequestVoiceRoomDataCommand");
        LiveShowKey showKey = (LiveShowKey)evt.data;
        RenviNor.U2TMsgREQVOICEROOMDATA sendData = new RenviNor.U2TMsgREQVOICEROOMDATA();
        sendData.cmdId = 2100;
        sendData.iSvrID = 0;
        sendData.stShowKey.iGameID = LiveInfo.IGameID;
        sendData.stShowKey.iShowID = LiveInfo.IShowID;
        sendData.stShowKey.iShowType = LiveInfo.IShowType;
        sendData.nTransparentLen = 0;
        sendData.szTransparent = new byte[32];
        // The struct is copied into unmanaged memory of its marshalled size, so the SDK gets a
        // length and pointer.
        int len = Marshal.SizeOf(sendData);
        IntPtr ptr = Marshal.AllocHGlobal(len);
        Marshal.StructureToPtr(sendData, ptr, false);
        int nRet = TSDKService.OnTSDKMessage(len, ptr);
        // Memory is freed once the call returns, so the SDK must not keep the pointer.
        Marshal.FreeHGlobal(ptr);
    }
}
