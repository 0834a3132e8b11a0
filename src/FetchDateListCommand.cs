/*
 * Packs a date list request (command 712) and hands it to the native SDK layer as unmanaged
 * memory. The request carries the player's identity and auth data, plus the page window taken from
 * the event's StViewQueryFriendRoomList.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// 请求约会列表
/// </summary>
public class FetchDateListCommand : EventCommand
{
    public override void Execute()
    {
        LoginInfo LI = ApolloCommon.GetApolloLoginInfo();
        //发送查询约会列表消息
        U2TMsgFetchDateList para = new U2TMsgFetchDateList();
        StViewQueryFriendRoomList msg = (StViewQueryFriendRoomList)evt.data;

        para.cmdId = 712;
        para.stUsrBaseInfo.dwUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        para.stUsrBaseInfo.iGameID = GameDefine.GameId;
        para.stUsrBaseInfo.iAccountType =LI.AccountType;
        para.stUsrBaseInfo.iPlatID = LI.ClientType;

        byte[] oIdBate = System.Text.Encoding.UTF8.GetBytes(LI.OpenId);
        para.stUsrBaseInfo.nOpenIDLen = (short)oIdBate.Length;
        para.stUsrBaseInfo.szOpenID = new byte[46];
        // The OpenId buffer is 46 bytes; BlockCopy throws if the UTF-8 OpenId is longer.
        Buffer.BlockCopy(oIdBate, 0, para.stUsrBaseInfo.szOpenID, 0, para.stUsrBaseInfo.nOpenIDLen);

        para.nRelationIDNum = 2;
        para.RelationIDs = new int[10];
        int[] a = new int[] { LI.AccountType, GameDefine.GameId };
        // BlockCopy counts bytes, not ints, so 2 * sizeof(int) = 8 bytes copies the account type
        // and game ID into the first two of the ten slots.
        Buffer.BlockCopy(a, 0, para.RelationIDs, 0, para.nRelationIDNum * sizeof(int));

        // Start and count are narrowed to short, so values above 32767 wrap in the cast.
        para.nFirstIdx = (short)msg.iStartIndex;
        para.nDateNum = (short)msg.iStepNum;

        byte[] accessTokenBate = System.Text.Encoding.UTF8.GetBytes(LI.accessToken);
        para.stAuthInfo.nAccessTokenLen = (short)accessTokenBate.Length;
        para.stAuthInfo.szAccessToken = new byte[190];
        // The access token goes into a 190-byte buffer with its UTF-8 byte length; a longer token
        // makes BlockCopy throw.
        Buffer.BlockCopy(accessTokenBate, 0, para.stAuthInfo.szAccessToken, 0, para.stAuthInfo.nAccessTokenLen);
        para.stAuthInfo.szSkey = new byte[62];
        byte[] b4 = System.Text.Encoding.UTF8.GetBytes("0");
        para.stAuthInfo.nSkeyLen = (short)b4.Length;
        Buffer.BlockCopy(b4, 0, para.stAuthInfo.szSkey, 0, para.stAuthInfo.nSkeyLen);

        //发消息到底层 测试成功
        int size = Marshal.SizeOf(para);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(para, ptr, false);
        int ret = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
