/*
 * Sends a friend-room login invite. It fills a U2TMsgInvite with the invite command id and a
 * platform value, and marshals the struct into unmanaged memory of Marshal.SizeOf bytes. It then
 * passes the pointer and size to TSDKService.OnTSDKMessage and frees the memory once that call
 * returns.
 */
using System;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

// 邀请login TO 请求邀请

public class FriendRoomInviteCommand : EventCommand
{

    public FriendRoomInviteCommand()
        : base()
    {
    }

    public override void Execute()
    {
        RenviNor.U2TMsgInvite reqInvite = new RenviNor.U2TMsgInvite();
        reqInvite.cmdId = (int)TSDK_U_S_H_CMDID.TSDK_CMD_FRIENDROOM_LOGIN_INVITE;
        reqInvite.nInvitePlat = (int)RenviNor.E_INVITE_PLAT.E_RECEIVE_INVITE_PLAT_QQ;
        int structSize = Marshal.SizeOf(reqInvite);
        IntPtr pStruct = Marshal.AllocHGlobal(structSize);
        Marshal.StructureToPtr(reqInvite, pStruct, false);
        int result = TSDKSDK.TSDKService.OnTSDKMessage(structSize, pStruct);
        Marshal.FreeHGlobal(pStruct);
    }
}
