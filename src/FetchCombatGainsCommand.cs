/*
 * Builds a relation rank query (command 700) for one page of a rank list and hands it to the
 * native SDK layer as unmanaged memory. The page comes from Page() and the rank from RankID();
 * both are virtual, so a subclass can ask for another list with the same packing. The identity
 * fields are filled from the ApolloCommon login info and the PlayerLoginDataMgr UIN.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;


public class FetchCombatGainsCommand : EventCommand
{
    public override void Execute()
    {
        StViewQueryFriendRoomList msg = Page();

        U2TMsgRelationRankPara para = new U2TMsgRelationRankPara();
        para.cmdId = 700;

        // The start index is raised by one before packing, and that raised value goes into both
        // the transparent bytes and iM_iStartIndex; a page starting at 0 goes out as 1.
        msg.iStartIndex = msg.iStartIndex + 1;

        para.szM_ucTransparent = new byte[256];
        // The start index travels back in the transparent field as decimal UTF-8 text: 12 becomes
        // the two bytes of "12" and the length is 2.
        byte[] b1 = System.Text.Encoding.UTF8.GetBytes(msg.iStartIndex.ToString());
        para.nM_shTransparentLen = (short)b1.Length;
        Buffer.BlockCopy(b1, 0, para.szM_ucTransparent, 0, para.nM_shTransparentLen);

        LoginInfo LI = ApolloCommon.GetApolloLoginInfo();

        // The UTF-8 OpenId and access token are copied to the front of fixed 40- and 256-byte
        // buffers along with their real byte lengths; BlockCopy throws if either is longer than
        // its buffer.
        para.szM_abOpenID = new byte[40];
        byte[] oid = System.Text.Encoding.UTF8.GetBytes(LI.OpenId);
        Buffer.BlockCopy(oid, 0, para.szM_abOpenID, 0, oid.Length);
        para.nM_shOpenIDLen = (short)oid.Length;
        para.szM_abAccessToken = new byte[256];
        byte[] at = System.Text.Encoding.UTF8.GetBytes(LI.accessToken);
        Buffer.BlockCopy(at, 0, para.szM_abAccessToken, 0, at.Length);
        para.nM_shAccessLen = (short)at.Length;

        para.dwM_unUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
        para.szM_abSkey = new byte[256];
        byte[] skey = BitConverter.GetBytes(0);
        Buffer.BlockCopy(skey, 0, para.szM_abSkey, 0, skey.Length);
        para.nM_shSkeyLen = (short)skey.Length;
        para.iM_iAccountType = LI.AccountType;
        para.iM_iClientType = (int)LI.ClientType;
        para.iM_iGameID = GameDefine.GameId;
        // Only the first two of the ten relation ID slots are filled, and nRelationIDNum tells the
        // receiver how many of them count.
        para.nRelationIDNum = 2;
        para.RelationIDs = new int[10];
        para.RelationIDs[0] = LI.AccountType;
        para.RelationIDs[1] = 369;

        para.iM_iRankID = RankID();
        para.iM_iStartIndex = msg.iStartIndex;
        para.iM_iShowNum = msg.iStepNum;
        para.iM_iReserver = 0;

        //发消息到底层 测试成功
        int size = Marshal.SizeOf(para);
        // The struct is marshalled into newly allocated unmanaged memory of its exact size, and
        // the block is freed as soon as OnTSDKMessage returns.
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Log.Info("QueryRankListReqCommand startindex-----------:"+para.iM_iStartIndex +", stepnum:"+ para.iM_iShowNum);
        Marshal.StructureToPtr(para, ptr, false);
        int ret = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// The page asked for; QueryRankListReqCommand reads the hall's StViewQueryRankList instead.
    /// </summary>
    protected virtual StViewQueryFriendRoomList Page()
    {
        return (StViewQueryFriendRoomList)evt.data;
    }

    /// <summary>
    /// The rank list asked for: the friends' combat gains; QueryRankListReqCommand asks for the
    /// list the hall shows.
    /// </summary>
    protected virtual int RankID()
    {
        return 36903;
    }
}
