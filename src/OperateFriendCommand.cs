/*
 * Copies the OperateFriend fields into a U2TMsgOperateFriend, marshals it into unmanaged memory,
 * hands the pointer and size to TSDKService.OnTSDKMessage, then frees the buffer.
 */
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Sends a friend operation (OperateFriend: add, accept, delete, refuse); GlobalMeditor passes the
/// view's whole event, which is unwrapped. The answer is OnTSDKOperateFriend.
/// </summary>
public class OperateFriendCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        // Only one level of IEvent is unwrapped; a bare OperateFriend passes straight through.
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        OperateFriend req = (OperateFriend)data;

        U2TMsgOperateFriend msg = new U2TMsgOperateFriend();
        msg.cmdId = (int)UnityToTSDK.OperateFriend;
        // The transparent buffer is sent at its full maximum length, all zeros.
        msg.szTransparentBuffer = new byte[(int)OPERATE.MAX_TRANSPARENTBUFF_LEN];
        msg.iOperateType = req.iOperateType;
        msg.dwRequesterUin = req.dwRequesterUin;
        msg.dwRequesterAccountType = req.dwRequesterAccountType;
        msg.dwRecipientUin = req.dwRecipientUin;
        msg.dwRecipientAccountType = req.dwRecipientAccountType;
        // An unchecked narrowing: for example, 65535 becomes -1.
        msg.stOperateInfo.nType = (short)req.nOperateInfoType;

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        // The memory lives only for the call.
        Marshal.FreeHGlobal(ptr);
    }
}
