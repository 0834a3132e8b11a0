/*
 * Turns the MSDKData built by LoginPlatformCommand into a login message for TSDKService and sends
 * it, after first setting the user info in TssSdk for QQ or WeChat logins. Each string is copied
 * as ASCII into a zero-filled fixed-size byte array, the struct is marshalled into unmanaged
 * memory for OnTSDKMessage, and a timer is started. If that timer fires, LoginTSDKTimeout reports
 * a TSDK timeout and sends the same exit message InitLoginCommand.OnUserExitEvent uses.
 */
using System;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using System.Text;

using System.Runtime.InteropServices;

using Apollo;

public class LoginTSDKCommand : EventCommand
{


	#region 构造函数

	public LoginTSDKCommand()
	{
		
	}
	
	#endregion
	

	public override void Execute()
	{
		Log.Info("LoginTSDKCommand Execute" );

	
		MSDKData msdkData = (MSDKData)evt.data;
		// Only loginType 2 (QQ) and 1 (WeChat) set TssSdk user info; Guest (3) and 0 skip it.
		if (msdkData.loginType == 2)
		{//QQ
			
			TssSdk.TssSdkSetUserInfoEx(TssSdk.EENTRYID.ENTRY_ID_QQ, msdkData.openId, GameDefine.QQAppId, 0,string.Empty);
			
		}
		else if (msdkData.loginType == 1)
		{//微信
			
			TssSdk.TssSdkSetUserInfoEx(TssSdk.EENTRYID.ENTRY_ID_WX, msdkData.openId, GameDefine.WXAppId, 0,string.Empty);
		}
		
		Log.Info("LoginTSDKCommand::LOGINTYPE:" + msdkData.loginType +
		         "LoginTSDKCommand::APPID:" + msdkData.appId +
		         "onMSDKLoginHandler::OPENID:" + msdkData.openId +
		         ";ACCESSTOKEN:");

		
		RenviNor.U2TMsgSetLoginInfo u2TLoginMsg = new RenviNor.U2TMsgSetLoginInfo();
		u2TLoginMsg.cmdId = 7;
		
		// appId, openId, pf, pfKey and qqPayToken use 129-byte arrays and accessToken uses 1025
		// bytes. A longer string makes BlockCopy throw ArgumentException; a shorter one leaves
		// zero bytes after it, which serve as its terminator.
		u2TLoginMsg.appId = new Byte[129];
	
		// Encoding.ASCII turns any non-ASCII character into '?'.
		byte[] appIdBytes = Encoding.ASCII.GetBytes(msdkData.appId);
		Buffer.BlockCopy(appIdBytes, 0, u2TLoginMsg.appId, 0, appIdBytes.Length);
		
		u2TLoginMsg.openId = new Byte[129];
		byte[] openIdBytes = Encoding.ASCII.GetBytes(msdkData.openId);
		Buffer.BlockCopy(openIdBytes, 0, u2TLoginMsg.openId, 0, openIdBytes.Length);
		
		u2TLoginMsg.accessToken = new Byte[1025];
		
		byte[] accessTokenBytes = Encoding.ASCII.GetBytes(msdkData.accessToken);
		Buffer.BlockCopy(accessTokenBytes, 0, u2TLoginMsg.accessToken, 0, accessTokenBytes.Length);

		u2TLoginMsg.pf = new Byte[129];
		byte[] pfTokenBytes = Encoding.ASCII.GetBytes(msdkData.pf);
		Buffer.BlockCopy(pfTokenBytes, 0, u2TLoginMsg.pf, 0, pfTokenBytes.Length);

		u2TLoginMsg.pfKey = new Byte[129];
		byte[] pfKeyTokenBytes = Encoding.ASCII.GetBytes(msdkData.pfKey);
		Buffer.BlockCopy(pfKeyTokenBytes, 0, u2TLoginMsg.pfKey, 0, pfKeyTokenBytes.Length);
		
		u2TLoginMsg.qqPayToken = new Byte[129];
		byte[] qqPayAccessTokenBytes = Encoding.ASCII.GetBytes(msdkData.qqPayToken);
		Buffer.BlockCopy(qqPayAccessTokenBytes, 0, u2TLoginMsg.qqPayToken, 0, qqPayAccessTokenBytes.Length);

		IApolloCommonService commonService = IApollo.Instance.GetService(ApolloServiceType.COMMON) as IApolloCommonService;

		// int.Parse throws FormatException if the channel id is not a decimal integer.
		u2TLoginMsg.nChannelId = int.Parse(commonService.GetChannelId());

		Log.Info(" UNITY_ANDROID LoginTSDKCommand::nChannelId: " + u2TLoginMsg.nChannelId);
		
		u2TLoginMsg.loginType = msdkData.loginType;

		//亲友圈登陆
		if (PlayerLoginDataMgr.GetInstance().GetWXGameCenter() == 1)
		{
			u2TLoginMsg.SourceType = 1;
		}

		if (PlayerLoginDataMgr.GetInstance().GetQQGameCenter() == 1)
		{
			u2TLoginMsg.SourceType = 1;
		}
		
		
		
		Log.Info("LoginTSDKCommand::SourceType: " + u2TLoginMsg.SourceType);
		
		// Sent through an unmanaged buffer of Marshal.SizeOf bytes that is freed right after
		// OnTSDKMessage returns.
		int u2TLoginMsgSize = Marshal.SizeOf(u2TLoginMsg);
		IntPtr pU2TLoginMsgBuffer = Marshal.AllocHGlobal(u2TLoginMsgSize);
		Marshal.StructureToPtr(u2TLoginMsg, pU2TLoginMsgBuffer, false);
		int U2TLoginResultSize = TSDKService.OnTSDKMessage(u2TLoginMsgSize, pU2TLoginMsgBuffer);
		Marshal.FreeHGlobal(pU2TLoginMsgBuffer);


		// LoginTSDKTimeout runs after a delay of 25 unless the timer is cancelled first.
		VPTimer.In(25, LoginTSDKTimeout);

	}
	
	private void LoginTSDKTimeout()
	{
		Log.Info("LoginTSDKCommand::LoginTSDKTimeout");
		// Cancels timers registered under the name "LoginTSDKTimeout" before reporting the failure
		// and sending the exit message.
		VPTimer.CancelAll("LoginTSDKTimeout");
	
		dispatcher.Dispatch(LoginResult.LoginTSDKResult, LoginFailed.LoginTSDKTimeOut);
		RenviNor.U2TMsgCommon u2TExitMsg;
		u2TExitMsg.cmdId = 3;
		int u2TExitMsgSize = Marshal.SizeOf(u2TExitMsg);
		IntPtr pU2TExitMsgBuffer = Marshal.AllocHGlobal(u2TExitMsgSize);
		Marshal.StructureToPtr(u2TExitMsg, pU2TExitMsgBuffer, false);

		int U2TExitResultSize = TSDKService.OnTSDKMessage(u2TExitMsgSize, pU2TExitMsgBuffer);
		Marshal.FreeHGlobal(pU2TExitMsgBuffer);

	}
}
