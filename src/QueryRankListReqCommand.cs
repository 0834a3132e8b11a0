using System;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Asks for one page (StViewQueryRankList) of the rank list that the hall shows now
/// (AppData.GetRankType), as FetchCombatGainsCommand does for the combat gains list.
/// </summary>
public class QueryRankListReqCommand : EventCommand
{
    public override void Execute()
    {
        StViewQueryRankList msg = (StViewQueryRankList)evt.data;

        U2TMsgRelationRankPara para = new U2TMsgRelationRankPara();
        para.cmdId = (int)UnityToTSDK.RelationRank;

        // The server counts ranks from 1.
        msg.iStartIndex = msg.iStartIndex + 1;

        para.szM_ucTransparent = new byte[256];
        byte[] b1 = System.Text.Encoding.UTF8.GetBytes(msg.iStartIndex.ToString());
        para.nM_shTransparentLen = (short)b1.Length;
        Buffer.BlockCopy(b1, 0, para.szM_ucTransparent, 0, para.nM_shTransparentLen);

        LoginInfo LI = ApolloCommon.GetApolloLoginInfo();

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
        para.nRelationIDNum = 2;
        para.RelationIDs = new int[10];
        para.RelationIDs[0] = LI.AccountType;
        para.RelationIDs[1] = GameDefine.GameId;

        para.iM_iRankID = (int)SingletonBase<AppData>.instance.GetRankType();
        para.iM_iStartIndex = msg.iStartIndex;
        para.iM_iShowNum = msg.iStepNum;
        para.iM_iReserver = 0;

        int size = Marshal.SizeOf(para);
        IntPtr ptr = Marshal.AllocHGlobal(size);
        Log.Info("QueryRankListReqCommand rankid:" + para.iM_iRankID + ", startindex:" + para.iM_iStartIndex + ", stepnum:" + para.iM_iShowNum);
        Marshal.StructureToPtr(para, ptr, true);
        TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
