/*
 * Sends two separate queries in a row: a scene online-node request that carries only its command
 * ID, then a total-online-number request for this game. Each message gets its own unmanaged
 * buffer, which is freed before the next step.
 */
using System.Runtime.InteropServices;
using strange.extensions.command.impl;

public class GameOnlineNumReqCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgSceneOnlineNodeEx p = new RenviNor.U2TMsgSceneOnlineNodeEx();
        p.cmdId = (int)NECmd.NEC_CMDID_QBW2U_QUERY_SCENE_ONLINE_NODE_INFO;
        var msgSize = Marshal.SizeOf(p);

        var ptr = Marshal.AllocHGlobal(msgSize);
        Marshal.StructureToPtr(p, ptr, false);
        int result = TSDKService.OnTSDKMessage(msgSize, ptr);

        Marshal.FreeHGlobal(ptr);

        Log.Info(" U2TReqOnlineTotalNumber REQ_OnlineTotalNumber ");
        RenviNor.U2TReqOnlineTotalNumber On1 = new RenviNor.U2TReqOnlineTotalNumber();
        On1.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_ONLINETOTALNUMBER;
        // An account type of -1 and an empty transparent block (nTransLen 0) are fixed values,
        // sent the same way on every call.
        On1.iAccountType = -1;
        On1.iGameID = GameDefine.GameId;
        On1.nTransLen = 0;


        var msgSize1 = Marshal.SizeOf(On1);
        var ptr1 = Marshal.AllocHGlobal(msgSize1);
        Marshal.StructureToPtr(On1, ptr1, false);
        int result1 = TSDKService.OnTSDKMessage(msgSize1, ptr1);

        Marshal.FreeHGlobal(ptr1);
    }
}
