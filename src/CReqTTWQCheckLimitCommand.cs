/*
 * Handles the limit-check request event by copying a CReqTTWQCheckLimit into a fixed-layout SDK
 * message with command id 410. The struct is marshalled into unmanaged memory and passed by
 * pointer to TSDKService.OnTSDKMessage. The SDK's reply comes back on OnQueryFreeLimit, which
 * GlobalContext binds to CRspTTWQCheckLimitCommand.
 */
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using UnityEngine;
using System.Text;

public class CReqTTWQCheckLimitCommand : EventCommand
{
	public override void Execute ()
	{
        CReqTTWQCheckLimit Data = evt.data as CReqTTWQCheckLimit;
        RenviNor.U2TMsgTTWQCheckLimit msg = new RenviNor.U2TMsgTTWQCheckLimit();
        msg.cmdId = 410;
		// The transparent field carries the Type number as UTF-8 text, so Type 3 gives "3" and a
		// length of 1. An int's text is at most 11 bytes ("-2147483648"), so it always fits the
		// 128-byte buffer.
		byte[] bGuidBuff = Encoding.UTF8.GetBytes(Data.Type.ToString());
		msg.nTransparentLen = (short)bGuidBuff.Length;            
		msg.szTransparent = new byte[128];
		Buffer.BlockCopy(bGuidBuff, 0, msg.szTransparent, 0, msg.nTransparentLen);
		msg.dwUin = (uint)Data.Uin;          
        msg.iAccountType = (int)Data.AccountType;
        msg.iClientType = (int)Data.ClientType;
        msg.iGameId = GameDefine.GameId;
        msg.iType = (int)Data.Type;
        msg.dwKey = (uint) Data.Key;
		msg.iPayForLimit = Data.PayForLimit;
		Log.Info("CReqTTWQCheckLimitCommand uin" + msg.dwUin +"_GameId"+msg.iGameId +" iType: "+msg.iType+" iPayForLimit: "+msg.iPayForLimit);	

        // The buffer is sized by Marshal.SizeOf, filled, handed to the SDK and freed in the same
        // call.
        int Len1 = Marshal.SizeOf(msg);
        IntPtr Ptr1 = Marshal.AllocHGlobal(Len1);
        Marshal.StructureToPtr(msg, Ptr1, false);
        int ret = TSDKService.OnTSDKMessage(Len1, Ptr1);
        Marshal.FreeHGlobal(Ptr1);
	}
}
