using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

/// <summary>
/// Asks for the extra rank information (game-center privileges) of the users in
/// ReqRelationRankExtInfo. The mediators pass the view's whole event, so its data is unwrapped.
/// </summary>
public class RelationRankExtInfoCommand : EventCommand
{
    public override void Execute()
    {
        object data = evt.data;
        if (data is IEvent)
        {
            data = ((IEvent)data).data;
        }
        ReqRelationRankExtInfo req = (ReqRelationRankExtInfo)data;

        U2TMsgRelationRankExtInfo msg = new U2TMsgRelationRankExtInfo();
        msg.cmdId = (int)UnityToTSDK.RelationRankExtInfo;
        msg.dwGameID = (uint)GameDefine.GameId;
        msg.llQueryFlag = req.llQueryFlag;
        msg.astUserInfo = new TUserInfo[100];
        for (int i = 0; i < req.nUserNum && i < msg.astUserInfo.Length; i++)
        {
            msg.astUserInfo[i] = req.astUserInfo[i];
            msg.nUserNum++;
        }

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        // TUserInfo's strings marshal as pointers: the new memory holds no old ones to free, and
        // the copies are freed after the call.
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.DestroyStructure(ptr, typeof(U2TMsgRelationRankExtInfo));
        Marshal.FreeHGlobal(ptr);
    }
}
