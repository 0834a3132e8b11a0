/*
 * Builds a person-info query for a target player and hands it to the native TSDK layer. The query
 * data comes in through the event. The request struct is filled with query bit flags, the local
 * and target ids, the query kind as a transparent field, and the login OpenID and access token. It
 * is then marshalled into unmanaged memory, passed by size and pointer to
 * TSDKService.OnTSDKMessage, and freed once that call returns.
 */
using System;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using System.Runtime.InteropServices;
using ZalnoMex;
using System.Text;

//向服务器发送查询玩家信息请求
public class CheckUserInfoCommand : EventCommand
{
    public override void Execute()
    {       
        RenviNor.QueryPlauyerInfo info = (RenviNor.QueryPlauyerInfo)evt.data;

        RenviNor.U2TMsgPersonInfoReq req = new RenviNor.U2TMsgPersonInfoReq();
        req.cmdId = (short)RenviNor.U2T_TSDKCmdId.CMD_U2T_REQ_PERSONINFO;
        req.llQueryFlag = 0x0001;                 //默认查询 头像url
        // Each line adds a distinct bit, so addition works like OR here; after bit 13 the flag
        // equals 0x3FFF, asking for all fourteen fields from bit 0 to bit 13.
        req.llQueryFlag += 1 << 1;          		//查询性别生日
        req.llQueryFlag += 1 << 2;          		//查询个性签名
        req.llQueryFlag += 1 << 3;          		//查询城市
        req.llQueryFlag += 1 << 4;          		//查询语言
        req.llQueryFlag += 1 << 5;          		//查询点赞数
        req.llQueryFlag += 1 << 6;          		//查询在线状态
        req.llQueryFlag += 1 << 7;            		//查询区服
        req.llQueryFlag += 1 << 8;              	//查询level
        req.llQueryFlag += 1 << 9;          		//查询Vip级别
        req.llQueryFlag += 1 << 10;         		//查询gameLevel
        req.llQueryFlag += 1 << 11;         		//查询身份认证
        req.llQueryFlag += 1 << 12;         		//查询Ipad/iPhone/Android
        req.llQueryFlag += 1 << 13;          		//查询手机号  					
        req.iGameId = GameDefine.GameId;
        // The source uin is taken from the player at view seat 0.
        req.dwSrcUin = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin;
        req.dwDstUin = 0;                        //Uin事不科学的，代表玩家在Wifi空间的帐号,不能用作查询
        req.dwUid = info.uDstUid;
        // When the target uin equals the login uin, account and client type are left at their
        // defaults; otherwise they are copied from the player at view seat 1.
        if (info.iDstUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())         //目标玩家不是自己
        {
            req.iDstAccountType = (byte)PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).accountType;
            req.iDstClientType = (byte)PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).clientType;
        }
        string querykind = info.queryKind.ToString();

        Log.Info("CheckUserInfoCommand dwDstUin: " + req.dwDstUin);
        Log.Info("CheckUserInfoCommand GetLoginDataUin: " + PlayerLoginDataMgr.GetInstance().GetLoginDataUin());
        Log.Info("CheckUserInfoCommand dwUid: " + req.dwUid);
        // The query kind's enum name is copied as ASCII into a zero-padded 128-byte buffer, for
        // example "Foo" fills bytes 0 to 2 and sets the length to 3.
        req.szTransparent = new byte[128];
        byte[] transparentBytes = Encoding.ASCII.GetBytes(querykind);
        Buffer.BlockCopy(transparentBytes, 0, req.szTransparent, 0, transparentBytes.Length);
        req.nTransparentLen = (short)(querykind.Length);

        LoginInfo loginInfo = ApolloCommon.GetApolloLoginInfo();
        req.szOpenID = new byte[128];
        byte[] openIdBytes = Encoding.ASCII.GetBytes(loginInfo.OpenId);
        Buffer.BlockCopy(openIdBytes, 0, req.szOpenID, 0, openIdBytes.Length);
        req.nOpenIDLen = (short)(openIdBytes.Length);
        req.szAccessToken = new byte[1024];
        byte[] accessTokenBytes = Encoding.ASCII.GetBytes(loginInfo.accessToken);
        Buffer.BlockCopy(accessTokenBytes, 0, req.szAccessToken, 0, accessTokenBytes.Length);
        req.nAccessTokenLen = (short)(accessTokenBytes.Length);

        // SizeOf gives the unmanaged size of the struct's marshalled layout, including the fixed
        // byte arrays.
        int bufLen = Marshal.SizeOf(req);
        IntPtr bufPtr = Marshal.AllocHGlobal(bufLen);
        Marshal.StructureToPtr(req, bufPtr, false);
        int res = TSDKService.OnTSDKMessage(bufLen, bufPtr);
        // The buffer is freed right after OnTSDKMessage returns, so the pointer is only valid
        // during that call.
        Marshal.FreeHGlobal(bufPtr);
    }
}
