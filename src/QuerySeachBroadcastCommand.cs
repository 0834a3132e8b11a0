/*
 * Sends a room search request. The event payload is an int room ID, which becomes the single
 * search key when BWType is 2.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using strange.extensions.command.impl;
public class QuerySeachBroadcastCommand : EventCommand
{
    public QuerySeachBroadcastCommand()
    {
    }

    public override void Execute()
    {
        // An unboxing cast, so a non-int payload throws.
        int roomID = (int)this.evt.data;
        RenviNor.U2TMsgSearchBroadcast msg = new RenviNor.U2TMsgSearchBroadcast();
        msg.cmdId = 290;
        msg.iGameID = GameDefine.GameId;

        // For any other BWType, the show type and keys stay unset and the message is still sent.
        if (SingletonBase<AppData>.instance.GetBWType() == 2)
        {
            msg.iShowType = 2;
            msg.iSearchType = 1;
            msg.iKeyNum = 1;
            Log.Info("search room id:" + roomID);
            if (msg.iKeyNum >= 4)
                msg.iKeyNum = 4;
            msg.Key = new Int32[4];
            Int32[] nKey = { roomID};
            // BlockCopy counts bytes, hence Length * 4. The one Int32 key fills the first four
            // bytes of the four-key array.
            Buffer.BlockCopy(nKey, 0, msg.Key, 0, nKey.Length * 4);
        }
       
        msg.iVersion = 1;
        int iLen = Marshal.SizeOf(msg);

        IntPtr ptr = Marshal.AllocHGlobal(iLen);
        Marshal.StructureToPtr(msg, ptr, false);

        int ret = TSDKService.OnTSDKMessage(iLen, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
