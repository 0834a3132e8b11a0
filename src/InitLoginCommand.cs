/*
 * Initializes the Apollo SDK with the QQ and WeChat app ids and installs the wakeup callback that
 * decides, when the game is woken by a platform, whether to start a platform login, offer an
 * account switch or go straight into a room. Execute runs initialization, then
 * RegisterApolloCallback, then replays any pending platform login stored in
 * AppData.instance.m_ExpiredType, such as the value OnChangeWXUser or OnChangeQQUser writes. The
 * callback compares the wakeup info with the stored account record and writes shared state on
 * GlobalView, PlayerLoginDataMgr and AppData. OnTSSExit and OnUserExitEvent copy fixed-layout
 * messages into unmanaged memory for TSDKService.OnTSDKMessage.
 */
using System;
using Apollo;
using strange.extensions.injector;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
using System.Runtime.InteropServices;
using System.Text;

public class InitLoginCommand : EventCommand
{
	/// <summary>
	/// Passed together with m_wxAppid into ApolloInfo in Execute.
	/// </summary>
	private String m_qqAppId = GameDefine.QQAppId;
	
	private String m_wxAppid = GameDefine.WXAppId;

	#region Coomand Support MVCS
	[Inject]
	public ILoginModel loginModel{ set; get;}
	
	[Inject]
	public ILoginService loginService{ set; get;}
	#endregion

	public override void Execute()
	{
		Log.Info("InitLoginCommand Execute  ");
		// Initialize runs before RegisterApolloCallback and the service lookups below, all of
		// which go through IApollo.Instance.
		ApolloInfo tApolloInfo = new ApolloInfo(m_qqAppId, m_wxAppid, 102400, string.Empty);

		IApollo.Instance.Initialize(tApolloInfo);		
		RegisterApolloCallback();

		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		// The result is only logged; it does not steer the login.
		bool isQQInstalled = accountService.IsPlatformInstalled(ApolloPlatform.QQ);
		
		Log.Info("InitLoginCommand :: isQQInstalled is " + isQQInstalled);
		// A positive value is a pending platform choice: it is dispatched as the LoginPlatformCmd
		// data, which LoginPlatformCommand casts to ApolloPlatform, and then reset to 0 so it
		// fires once. Example: after OnChangeQQUser stores 2, the next Execute dispatches 2 and
		// clears it.
		if (AppData.instance.m_ExpiredType > 0)
		{
			dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, AppData.instance.m_ExpiredType);
			AppData.instance.SetExpired(0);
		}
	}


	/// <summary>
	/// Maps '*' to '+', '-' to '/' and '.' to '='. Example: "ab*c-d.." becomes "ab+c/d==".
	/// </summary>
	public static string FromUrlToBase64String(string token)
	{
		return token.Replace('*', '+').Replace('-', '/').Replace('.', '=');
	}


	/// <summary>
	/// 添加自动唤醒回调
	/// </summary>
	public void RegisterApolloCallback()
	{

		Log.Info("  InitLoginCommand  RegisterApolloCallback  start");
		// The as-cast yields null if the returned service is not an IApolloQuickLoginService.
		IApolloQuickLoginService quickLoginService = IApollo.Instance.GetService(ApolloServiceType.QUICKLOGIN) as IApolloQuickLoginService;
	
		// The delegate runs on every wakeup; it reads the stored account record so the wakeup's
		// platform and OpenId can be compared with the account the game last logged in with.
		quickLoginService.SetQuickLoginNotify(
			delegate(ApolloWakeupInfo info)
			{
			Log.Info("SELLALIA RegisterApolloCallback  loginfo ++++++++++++++++++++++");
			IApolloAccountService accountService = IApollo.Instance.GetAccountService();
			//唤醒信息
			ApolloAccountInfo accountInfo = new ApolloAccountInfo();
			//获取登录信息
			ApolloResult ret = accountService.GetRecord(ref accountInfo);
			Log.Info("SELLALIA RegisterApolloCallback  loginfo != null SetQuickLoginNotify");

			Log.Info("SELLALIA RegisterApolloCallback info.Platform:" + info.Platform);
			Log.Info("SELLALIA RegisterApolloCallback loginfo.Platform:" + accountInfo.Platform);
			Log.Info("SELLALIA RegisterApolloCallback info.MessageExt:" + info.MessageExt);
			Log.Info("SELLALIA RegisterApolloCallback info.Lang:" + info.Lang);
			Log.Info("SELLALIA RegisterApolloCallback info.MediaTagName:" + info.MediaTagName);
			Log.Info("SELLALIA RegisterApolloCallback info.OpenId:" + info.OpenId);
			Log.Info("SELLALIA RegisterApolloCallback info.Platform:" + info.Platform);
			Log.Info("SELLALIA RegisterApolloCallback info.state:" + info.state);
			Log.Info("SELLALIA RegisterApolloCallback info.ExtensionInfo:" + info.ExtensionInfo.Count);
			BaseBox.Destroy();
			String ext = string.Empty;
			// Only a QQ wakeup with the key "gamedata" sets ext; if several entries carry that
			// key, the last one wins, and an empty value selects the Normal room type.
			for (int i = 0; i < info.ExtensionInfo.Count; i++)
			{
				Log.Info("SELLALIA RegisterApolloCallback info.ExtensionInfo.Key:" + info.ExtensionInfo[i].Key);
				if (info.ExtensionInfo[i].Key == "gamedata" && info.Platform == ApolloPlatform.QQ)
				{
					ext = info.ExtensionInfo[i].Value;
						Log.Info("___ext__" + info.ExtensionInfo[i].Value);
					if (!string.IsNullOrEmpty(ext))
					{
						GlobalView.Instance.roomType = ApolloIntoRoomType.ApolloIntoRoom;
					}
					else
					{
						GlobalView.Instance.roomType = ApolloIntoRoomType.Normal;
					}
				}
			}
			// For WeChat the room data comes from MessageExt instead and replaces whatever ext
			// holds.
			if (info.Platform == ApolloPlatform.Wechat)
			{	
				if (!string.IsNullOrEmpty(info.MessageExt))
				{
					ext = info.MessageExt;
					GlobalView.Instance.roomType = ApolloIntoRoomType.ApolloIntoRoom;
				}
				else
				{
					GlobalView.Instance.roomType = ApolloIntoRoomType.Normal;
				}
				Log.Info("___ext__" + ext);
			}

			Log.Info(" Application.loadedLevelName: " + UnityEngine.Application.loadedLevelName + " currentScene: "+SceneManager.Instance.CurrentSceneName);

			Log.Info("info.Platform: "+ info.Platform + " loginfo.Platform: "+ accountInfo.Platform  +
			                     "info.OpenID:   "  + info.OpenId + "   loginfo.OpenId: "+ accountInfo.OpenId);
			// Two branches: on the login or splash scene the wakeup drives a login; anywhere else
			// it checks the running account and may enter a room.
			if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LoginScene" || Application.loadedLevelName == "SplashScene")
			{
				// curDateInfo is replaced with a fresh invite object on each wakeup, so older
				// invite data is dropped; it is parsed only when ext is non-empty and is not
				// "WX_GameCenter".
				RenviNor.MsgCGIInvite curGetInfo = new RenviNor.MsgCGIInvite();
				GlobalView.curDateInfo = curGetInfo;

				if (ext != "WX_GameCenter" && !string.IsNullOrEmpty(ext))
				{
					CGIMaker.PaserInviteCgi(ext, ref GlobalView.curDateInfo);
				}

				// Same platform as the record. Example: record QQ with OpenId A and wakeup QQ with
				// OpenId B prompts a switch; wakeup QQ with OpenId A sets the QQ flag and starts
				// LoginQQ. A WeChat wakeup with a different OpenId sets nothing and returns.
				if (info.Platform == accountInfo.Platform)
				{
					if (info.Platform == ApolloPlatform.Wechat && info.OpenId == accountInfo.OpenId)
					{
						PlayerLoginDataMgr.GetInstance().SetWXGameCenter(1);
					}
					else if (info.Platform ==  ApolloPlatform.QQ)
					{
						if (info.OpenId == accountInfo.OpenId)
						{
							PlayerLoginDataMgr.GetInstance().SetQQGameCenter(1);
						}
						else
						{
							// The stored login uin is cleared before the prompt, whichever button
							// is pressed.
							XmlSetting.GetInstance().SetLoginUin(0, true);
							// The text asks whether to switch, because this QQ account differs
							// from the one logged into the game. OK resets app data, sends the
							// exit messages, logs out and clears login state; Cancel continues
							// with the QQ login as for a matching account.
							OnlyOneBox.OnShowGameUI("此QQ账号与当前游戏登陆的账号不一致，是否切换账号？",
								(p_eResult) => {
									if (p_eResult == OnlyOneBox.EnumButtonClick.BC_OK)
									{

										AppData.instance.Reset();
										OnTSSExit();
										OnUserExitEvent();
										ApolloAccountService.Instance.Logout();
										LoginView.Instance.OnSetLoginUinState(0);
										AppData.instance.SetLoginState(false);
										LoginView.GuestAutoLogin = 0;
									}
									else if (XmlSetting.GetInstance().LoginUin != 2)
									{
										if (LoginView.Instance != null)
										{
											LoginView.Instance.LoginQQ();
										}
										else
										{
											LoginView.GuestAutoLogin = 2;
										}
									}
									// The callback returns true for either button.
									return true;
								},
								OnlyOneBox.EnumBoxType.OKCancel,
								"[3b5851]",
								false);

							
							// Returning here skips the game-center flags and the RootScene query
							// at the end of the delegate.
							return;
						}
						// When LoginUin is 2 no QQ login starts; if LoginView has no instance yet,
						// GuestAutoLogin = 2 is stored instead of calling LoginQQ.
						if (XmlSetting.GetInstance().LoginUin != 2)
						{
							if (LoginView.Instance != null)
							{
								LoginView.Instance.LoginQQ();
							}
							else
							{
								LoginView.GuestAutoLogin = 2;
							}
						}
					}

					return;
				}

				// Different platform from the record: a new platform login is dispatched for QQ or
				// WeChat; any other platform only sets the log state. This path then continues to
				// the flags below.
				AppData.instance.SetLogState(true);
				if (info.Platform == ApolloPlatform.QQ)
				{
					Log.Info("SELLALIA RegisterApolloCallback ApolloPlatform.QQ");
					dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, ApolloPlatform.QQ);
					PlayerLoginDataMgr.GetInstance().SetQQGameCenter(1);
				}
				else if (info.Platform == ApolloPlatform.Wechat)
				{
					Log.Info("SELLALIA RegisterApolloCallback ApolloPlatform.Wechat");
					dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, ApolloPlatform.Wechat);
					PlayerLoginDataMgr.GetInstance().SetWXGameCenter(1);
				}
			}
			else
			{
				RenviNor.MsgCGIInvite curGetInfo = new RenviNor.MsgCGIInvite();
				GlobalView.curDateInfo = curGetInfo;

				if (ext != "WX_GameCenter" && !string.IsNullOrEmpty(ext))
				{
					CGIMaker.PaserInviteCgi(ext, ref GlobalView.curDateInfo);
				}
			
				if (accountInfo != null)
				{
					Log.Info("SELLALIA RegisterApolloCallback  loginfo != null  SetQuickLoginNotify  OpenId ："+ info.OpenId +", " + accountInfo.OpenId);
				}

				// A mismatch shows a switch prompt whose button handlers decide the next step;
				// only a matching OpenId enters the room directly.
				if (info.OpenId != accountInfo.OpenId)
				{

					if (info.Platform ==  ApolloPlatform.QQ)
					{
						GlobalBox.OnShowGameUI("此QQ账号与当前游戏登陆的账号不一致，是否切换账号？",
							OnChangeQQUser,
							GlobalBox.EnumBoxType.OKCancel,
							"[3b5851]");
					}
					else if (info.Platform ==  ApolloPlatform.Wechat)
					{
						GlobalBox.OnShowGameUI("此微信账号与当前游戏登陆的账号不一致，是否切换账号？",
							OnChangeWXUser,
							GlobalBox.EnumBoxType.OKCancel,
							"[3b5851]");
					}
					return;
				}
				GlobalView.Instance.ApolloCallBackIntoRoom();

			}
			Log.Info("SELLALIA InitLoginCommand  RegisterApolloCallback  loginfo != null  SetQuickLoginNotify  info.MessageExt ：" + info.MessageExt);

			// Reached from the login branch with a differing platform and from the in-game branch
			// with a matching OpenId, so the flag is set there too.
			if (info.Platform ==  ApolloPlatform.Wechat)
			{
				PlayerLoginDataMgr.GetInstance().SetWXGameCenter(1);
			}
			else if (info.Platform ==  ApolloPlatform.QQ)
			{
				PlayerLoginDataMgr.GetInstance().SetQQGameCenter(1);
			}
			// Only on RootScene is the person info for the current login uin requested through
			// TSDKService's dispatcher.
			if (Application.loadedLevelName == "RootScene")
			{
				RenviNor.QueryPersonInfoStruct queryPerson = new RenviNor.QueryPersonInfoStruct();

				queryPerson.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
				queryPerson.queryKind = "zhanghaohutong";

				TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo, queryPerson);
			}

		}
		);
		Log.Info("SELLALIA InitLoginCommand  RegisterApolloCallback  end");

	}


	/// <summary>
	/// OK logs out and stores 1 in m_ExpiredType, which the next InitLoginCommand.Execute
	/// dispatches as the platform to log in with; Cancel keeps the current account and enters the
	/// room. Returns true for either button.
	/// </summary>
	private bool OnChangeWXUser(GlobalBox.EnumButtonClick result)
	{
		if (result == GlobalBox.EnumButtonClick.BC_OK)
		{
				Log.Info("SELLALIA InitLoginCommand  OnChangeWXUser  ");
			LoginView.Instance.LogOut();
			//切换为微信登陆
			AppData.instance.m_ExpiredType = 1;
			PlayerLoginDataMgr.GetInstance().SetWXGameCenter(1);
		}
		else
		{
			GlobalView.Instance.ApolloCallBackIntoRoom();
		}
		return true;
	}

	private bool OnChangeQQUser(GlobalBox.EnumButtonClick result)
	{
		if (result == GlobalBox.EnumButtonClick.BC_OK)
		{
			Log.Info("SELLALIA InitLoginCommand  OnChangeQQUser  ");
			LoginView.Instance.LogOut();

			// Stored for the next InitLoginCommand.Execute, which dispatches it as the platform
			// and clears it.
			AppData.instance.m_ExpiredType = 2;
			PlayerLoginDataMgr.GetInstance().SetQQGameCenter(1);
		}
		else
		{
			GlobalView.Instance.ApolloCallBackIntoRoom();
		}
		return true;
	}



	#region 接受TSS数据

	/// <summary>
	/// The struct is copied into an unmanaged buffer of exactly Marshal.SizeOf bytes and the buffer
	/// is freed right after OnTSDKMessage returns, so the callee may not keep the pointer.
	/// </summary>
	private void OnUserExitEvent()
	{
		RenviNor.U2TMsgCommon u2TExitMsg;
		u2TExitMsg.cmdId = 3;
		int u2TExitMsgSize = Marshal.SizeOf(u2TExitMsg);
		IntPtr pU2TExitMsgBuffer = Marshal.AllocHGlobal(u2TExitMsgSize);
		Marshal.StructureToPtr(u2TExitMsg, pU2TExitMsgBuffer, false);
		int U2TExitResultSize = TSDKService.OnTSDKMessage(u2TExitMsgSize, pU2TExitMsgBuffer);
		Marshal.FreeHGlobal(pU2TExitMsgBuffer);
	}

	private void OnTSSExit()
	{

		Log.Info("HallUIControl.OnTSSExit");

		RenviNor.U2TMsgSendSafeSDK u2TMsgSafeDataSdk;

		u2TMsgSafeDataSdk.cmdId = 330;

		u2TMsgSafeDataSdk.iOperationType = 2;

		// The declared data length is 0, while the buffer below still carries the ASCII "0" in its
		// first byte with all other bytes zero.
		u2TMsgSafeDataSdk.tssDataLen = 0;


		u2TMsgSafeDataSdk.szTssDataBuffer = new Byte[1024];

		byte[] szTssDataBuffer = Encoding.ASCII.GetBytes("0");
		Buffer.BlockCopy(szTssDataBuffer, 0, u2TMsgSafeDataSdk.szTssDataBuffer, 0, szTssDataBuffer.Length);

		Log.Info("TSDKServer.DoSendDataToSvr length:" + 0);

		// Marshalled, sent and freed in the same order as OnUserExitEvent.
		int TSDKSafeMsgSize = Marshal.SizeOf(u2TMsgSafeDataSdk);
		IntPtr pTSDKMsgBuffer = Marshal.AllocHGlobal(TSDKSafeMsgSize);
		Marshal.StructureToPtr(u2TMsgSafeDataSdk, pTSDKMsgBuffer, false);
		int TSDKResultSafeSize = TSDKService.OnTSDKMessage(TSDKSafeMsgSize, pTSDKMsgBuffer);
		Marshal.FreeHGlobal(pTSDKMsgBuffer);
	}




	#endregion
}
