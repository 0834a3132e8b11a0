using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Asks for the champagne (donner) state of the ranked friends in GiveDonnerPara. The answer
/// (T2UMsgGiveDonnerPara) goes to RankManager.AddDonner through the TSDK bridge, which finds the
/// rank list by the rank id that the transparent bytes carry back.
/// </summary>
public class QueryRankGiveDonnerReqCommand : EventCommand
{
    public override void Execute()
    {
        GiveDonnerPara para = (GiveDonnerPara)evt.data;

        U2TMsgGiveDonnerPara msg = new U2TMsgGiveDonnerPara();
        msg.cmdId = (int)UnityToTSDK.GiveDonnerPara;
        msg.szTransparent = new byte[256];
        byte[] rankId = System.Text.Encoding.UTF8.GetBytes(((int)SingletonBase<AppData>.instance.GetRankType()).ToString());
        System.Buffer.BlockCopy(rankId, 0, msg.szTransparent, 0, rankId.Length);
        msg.nTransparentLen = (short)rankId.Length;
        msg.FriendUin = new uint[60];
        for (int i = 0; i < para.iFriendNum && i < msg.FriendUin.Length; i++)
        {
            msg.FriendUin[i] = para.FriendUin[i];
            msg.iFriendNum++;
        }
        msg.iReserver = para.iReserver;

        int size = Marshal.SizeOf(msg);
        System.IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(msg, ptr, false);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
