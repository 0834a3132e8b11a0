/*
 * Sends a paged broadcast-list query. It reads the start index and page size from a
 * StViewQueryBroadcastList payload, fills one fetch slot chosen by AppData's BWType, and marshals
 * the message to TSDKService.OnTSDKMessage.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

using strange.extensions.command.impl;

public class QueryBroadcastListReqCommand : EventCommand
{
    public QueryBroadcastListReqCommand()
    {
    }

    public override void Execute()
    {
        // This is an unboxing cast, so a payload of any other type throws here.
        StViewQueryBroadcastList search = (StViewQueryBroadcastList)this.evt.data;

        RenviNor.U2TMsgBroadcastList msg = new RenviNor.U2TMsgBroadcastList();
        msg.cmdId = 252;
        msg.szTransparent = new byte[32];
        Int32 num = 0;
        byte[] bytesValues = BitConverter.GetBytes(num);
        Buffer.BlockCopy(bytesValues, 0, msg.szTransparent, 0, bytesValues.Length);

        msg.iGameID = GameDefine.GameId;

        // There are eight fetch slots. BWType 1 fills slot 0 with a type count of 1. BWType 2
        // fills slot 1 with a count of 2 and leaves slot 0 zeroed. Any other BWType fills no slot
        // and leaves iShowTypeNum unset.
        msg.astFetchInfo = new RenviNor.TFetchInfo[8];

		if (SingletonBase<AppData>.instance.GetBWType() == 1)
		{
            msg.iShowTypeNum = 1;
            msg.astFetchInfo[0].iShowType = 1;
			msg.astFetchInfo[0].iStartIndex = search.iStartIndex;
			msg.astFetchInfo[0].iShowInfoNum = search.iStepNum;
		}
		else if (SingletonBase<AppData>.instance.GetBWType() == 2)
		{
            msg.iShowTypeNum = 2;
            msg.astFetchInfo[1].iShowType = 2;
			msg.astFetchInfo[1].iStartIndex = search.iStartIndex;
			msg.astFetchInfo[1].iShowInfoNum = search.iStepNum;
		}
        msg.iVersion = 1;

        int iLen = Marshal.SizeOf(msg);

        IntPtr ptr = Marshal.AllocHGlobal(iLen);

        Log.Info("QueryBroadcastListReqCommand startindex-----------:" + search.iStartIndex + ", stepnum:" + search.iStepNum + ", showtype:" + SingletonBase<AppData>.instance.GetBWType());
        Marshal.StructureToPtr(msg, ptr, false);

        int ret = TSDKService.OnTSDKMessage(iLen, ptr);
        // Freed once OnTSDKMessage returns, as in the other request commands.
        Marshal.FreeHGlobal(ptr);
    }
}
