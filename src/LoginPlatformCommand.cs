/// <summary>
/// 处理玩家选择
/// data = Platform
/// </summary>
using Apollo;
using strange.extensions.injector;
using strange.extensions.command.api;
using strange.extensions.command.impl;
public class LoginPlatformCommand : EventCommand
{
	/// <summary>
	/// Taken once when the command object is created; the handlers below subscribe and unsubscribe
	/// on this same service object.
	/// </summary>
	private IApolloAccountService accountService = IApollo.Instance.GetAccountService();
	/// <summary>
	/// Static, so it outlives this command instance; both login handlers read it later, so it must
	/// be set before Login is called.
	/// </summary>
	private static ApolloPlatform m_currentPlatform;


	#region Coomand Support MVCS
	[Inject]
	public ILoginModel loginModel{ set; get;}
	
	[Inject]
	public ILoginService loginService{ set; get;}
	#endregion

	public override void Execute()
	{
		Log.Info("LoginPlatformCommand  Execute");

		// evt.data must be a boxed int or an int-backed enum; any other boxed type throws
		// InvalidCastException.
		ApolloPlatform platform = (ApolloPlatform)(int)evt.data;
		m_currentPlatform = platform;
		Log.Info("LoginPlatformCommand   loginType: " + platform);
		// A WeChat choice without the WeChat app installed is turned into QRWechat, which also
		// changes the app id path and loginType chosen in the login handlers.
		if (m_currentPlatform == ApolloPlatform.Wechat && !IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.Wechat))
		{
			m_currentPlatform = ApolloPlatform.QRWechat;
		}
		Log.Info("LoginPlatformCommand  accountService login");
		// Removing before adding keeps this instance from being subscribed twice; removing a
		// handler that is not subscribed does nothing.
		accountService.LoginEvent -= _OnAutoLoginEvent;
		accountService.LoginEvent += _OnAutoLoginEvent;
		// Auto-login is tried first; its result arrives in _OnAutoLoginEvent.
		accountService.Login(ApolloPlatform.AutoLogin);
		
	}
	
	private void _OnAutoLoginEvent(ApolloResult loginResult, ApolloAccountInfo loginfo)
	{
		Log.Info("_OnAutoLoginEvent start");
		if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/LoginScene")
		{
			Log.Info("_OnAutoLoginEvent NowScene is in:  "+ SceneManager.Instance.CurrentSceneName);
			return;
		}
		Log.Info("login result:" + loginResult + 
		         ", loginfo:" + (loginfo == null ? "null" : loginfo.Platform.ToString()) + 
		         ", m_currentPlatform:" + m_currentPlatform);

		// A quick login needs success, a record and the same platform. Example: chosen QQ with a
		// QQ record takes the quick path; chosen QQ with a WeChat record falls back to a manual
		// login. A QRWechat choice never matches a Wechat record.
		if (loginResult == ApolloResult.Success && loginfo != null && loginfo.Platform == m_currentPlatform)
		{//自动登陆成功  且游戏账号 为当前授权账号 即为快速登陆

			QuickLoginWithRecord();
		}
		else
		{//自动登陆失败  为不同账号手动登陆

			LoginWithApolloService();
		}

		// Removed after the branch so this instance handles only the one auto-login result.
		accountService.LoginEvent -= _OnAutoLoginEvent;
	}




	#region  自动登录 失败 手动登陆
	
	private void LoginWithApolloService()
	{
		Log.Info("MSDK LoginWithApolloService platform is " + m_currentPlatform);
		accountService.LoginEvent -= _OnLoginEvent;
		accountService.LoginEvent += _OnLoginEvent;
		accountService.Login(m_currentPlatform);

	}
	
	private void _OnLoginEvent(ApolloResult loginResult, ApolloAccountInfo loginfo)
	{
		Log.Info("MSDK Login result is:" + loginResult);
		// Unsubscribed before the scene check, so the handler runs at most once even when its
		// result is ignored.
		accountService.LoginEvent -= _OnLoginEvent;
		if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/LoginScene")
		{
			Log.Info("_OnLoginEvent Already in RootScene!");
			
			return;
		}
		Log.Info("_OnLoginEvent start");
		if (loginResult == ApolloResult.Success)
		{
			//登陆MSDK成功
			Log.Info("MSDK Login Success !");

			string openId = loginfo.OpenId;
			string pf = loginfo.Pf;
			string pfKey = loginfo.PfKey;
			
			string accessToken = null;
			string qqPayAccessToken = null;
			sbyte tLoginPlatformType = 0;


			Log.Info("MSDK Login to TSDK Login switch : " + m_currentPlatform);
			// Maps the platform to the loginType byte: Wechat and QRWechat give 1, QQ gives 2,
			// Guest gives 3. Any other platform leaves accessToken null and loginType 0, so the
			// appended terminator alone becomes the token, "\0".
			switch (m_currentPlatform)
			{
			
			case ApolloPlatform.Wechat:
			case ApolloPlatform.QRWechat:
				accessToken = loginfo.GetToken(ApolloTokenType.Access).Value;

				tLoginPlatformType = 1;

				PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByWeiXin);

				break;
			case ApolloPlatform.QQ:
				
				accessToken = loginfo.GetToken(ApolloTokenType.Access).Value;
				qqPayAccessToken = loginfo.GetToken(ApolloTokenType.Pay).Value;

				tLoginPlatformType = 2;
				
				PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByQQ);

				break;
			case ApolloPlatform.Guest:
				
				accessToken = loginfo.GetToken(ApolloTokenType.Access).Value;

				tLoginPlatformType = 3;
				
				PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByGuest);
				
				break;
			}
			
			
			MSDKData data;
			// Each string gets a trailing "\0" so its ASCII bytes end in a zero byte when
			// LoginTSDKCommand copies them into fixed buffers; "ABC" becomes 4 bytes, the last one
			// zero.
			data.openId = openId + "\0";
			data.accessToken = accessToken + "\0";
			data.pf = pf + "\0";
			data.pfKey = pfKey + "\0";
			

			// Only a QQ login sends the QQ app id and pay token; WeChat and Guest send the WeChat
			// app id and a lone terminator as pay token.
			if (tLoginPlatformType == 2)
			{//为QQ登陆

				data.appId = GameDefine.QQAppId ;
				data.qqPayToken = qqPayAccessToken;//QQ 支付标识

			}
			else
			{
				data.appId = GameDefine.WXAppId ;
				data.qqPayToken = "\0" ;//QQ 支付标识
			}
			data.loginType = tLoginPlatformType;


			Log.Info("MSDK Login to TSDK Login platform : " + m_currentPlatform);


			//通知协议。
			dispatcher.Dispatch(LoginCommandEvent.LoginTSDKCmd, data);

		
			
		}
		else if (loginResult == ApolloResult.Timeout)
		{
			//登陆MSDK超时  
			Log.Error("MSDK Login Timeout !");

			// Each failing ApolloResult maps to its own LoginFailed value under LoginMSDKResult;
			// any result not listed falls to LoginMSDKFailed.
			dispatcher.Dispatch(LoginResult.LoginMSDKResult, LoginFailed.LoginMSDKTimeOut);

		
		}
		else if (loginResult == ApolloResult.UserCancel)
		{
			//登陆MSDK取消
			Log.Error("MSDK Login User Cancel !");

			dispatcher.Dispatch(LoginResult.LoginMSDKResult,  LoginFailed.LoginMSDKCanceled);

		
		}
		else if (loginResult == ApolloResult.UserDenied)
		{
			//登陆MSDK取消
			Log.Error("MSDK Login User Denied !");
			
			dispatcher.Dispatch(LoginResult.LoginMSDKResult,  LoginFailed.UserDenied);
			
		
		}
		else if (loginResult == ApolloResult.PlatformNotInstall)
		{
			//用户锁定安卓或者iOS对应的app未安装
			Log.Error("MSDK Login User NotInstall !");
			
			dispatcher.Dispatch(LoginResult.LoginMSDKResult, LoginFailed.PlatformNotInstall);
			
		
		}
		else
		{
			//登陆MSDK失败
			Log.Error("MSDK Login Error !");
			
			dispatcher.Dispatch(LoginResult.LoginMSDKResult, LoginFailed.LoginMSDKFailed);

		}
	}

	#endregion

	//有游戏账号
	#region 自动登录  快速登陆

	private void QuickLoginWithRecord()
	{
		Log.Info("QuickLoginWithRecord!");

		// Reads the stored record instead of the event's account info and builds the same MSDKData
		// as _OnLoginEvent.
		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		//唤醒信息
		ApolloAccountInfo accountInfo = new ApolloAccountInfo();
		//获取登录信息
		ApolloResult ret = accountService.GetRecord(ref accountInfo);

		
		string openId = accountInfo.OpenId;
		
		
		string accessToken = null;
		
		
		
		string qqPayAccessToken = null;
		
		string pf = accountInfo.Pf;

		string pfKey = accountInfo.PfKey;
		
		//TSS 登陆类型
		sbyte tLoginPlatformType = 0;
		
		switch (m_currentPlatform)
		{
	
		case ApolloPlatform.Wechat:
		case ApolloPlatform.QRWechat:
			
			accessToken = accountInfo.GetToken(ApolloTokenType.Access).Value;//openId申请TSS token微信登陆
			
			tLoginPlatformType = 1;

			PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByWeiXin);
			
			break;

		case ApolloPlatform.QQ:
			
			accessToken = accountInfo.GetToken(ApolloTokenType.Access).Value;//快速登录方式 openId申请TSS token 为QQ登陆
			qqPayAccessToken = accountInfo.GetToken(ApolloTokenType.Pay).Value;//QQ登陆提供的支付秘钥	

			tLoginPlatformType = 2;

			PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByQQ);
			
			break;

		case ApolloPlatform.Guest:
			
			accessToken = accountInfo.GetToken(ApolloTokenType.Access).Value;

			tLoginPlatformType = 3;

			PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByGuest);
			
			break;
		}

		
		MSDKData data;
		data.openId = openId + "\0";
		data.accessToken = accessToken + "\0";
		data.pf = pf + "\0";
		data.pfKey = pfKey + "\0";

		// Chooses by m_currentPlatform rather than by loginType; both give the same split, since
		// only QQ yields loginType 2.
		if (m_currentPlatform == ApolloPlatform.QQ)
	  {
			data.appId = GameDefine.QQAppId ;
	  	data.qqPayToken = qqPayAccessToken;//QQ 支付标识
		}
		else
		{
			data.appId = GameDefine.WXAppId ;
			data.qqPayToken = "\0" ;//QQ 支付标识	
		}
		data.loginType = tLoginPlatformType;
	
		
		//通知协议。
		dispatcher.Dispatch(LoginCommandEvent.LoginTSDKCmd, data);

	}
	#endregion
	
	
	//WeiXin OpenID 刷新检测
	private bool CheckToLoginMSDKByWeiXin()
	{
		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		//唤醒信息
		ApolloAccountInfo accountInfo = new ApolloAccountInfo();
		//获取登录信息
		ApolloResult ret = accountService.GetRecord(ref accountInfo);		
		// True only when GetRecord succeeds and the record is a Wechat one; the QQ and Guest
		// checks below follow the same rule for their platforms.
		if (accountInfo.Platform == ApolloPlatform.Wechat && ret == ApolloResult.Success)
		{
			Log.Info("CheckToLoginMSDKByWeiXin::GetRecord Success");
			return true;
		}
		else
		{
			Log.Info("CheckToLoginMSDKByWeiXin::GetRecord Failed Result is "+ret);
			return false;
		}
	}

	
	//QQ OpenID 刷新检测
	private bool CheckToLoginMSDKByQQ()
	{
		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		//唤醒信息
		ApolloAccountInfo accountInfo = new ApolloAccountInfo();
		//获取登录信息
		ApolloResult ret = accountService.GetRecord(ref accountInfo);		
		if (accountInfo.Platform == ApolloPlatform.QQ && ret == ApolloResult.Success)
		{
			Log.Info("CheckToLoginMSDKByQQ::GetRecord Success");
			return true;

		}
		else
		{
			Log.Info("CheckToLoginMSDKByQQ::GetRecord Failed Result is "+ret);
			return false;
		}
	}
	

	//Guest Login
	private bool CheckToLoginMSDKByGuest()
	{
		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		//唤醒信息
		ApolloAccountInfo accountInfo = new ApolloAccountInfo();
		//获取登录信息
		ApolloResult ret = accountService.GetRecord(ref accountInfo);		
		if (accountInfo.Platform == ApolloPlatform.Guest && ret == ApolloResult.Success)
		{
			Log.Info("CheckToLoginMSDKByGuest::GetRecord Success");			
			return true;

		}
		else
		{
			Log.Info("CheckToLoginMSDKByGuest::GetRecord Failed Result is "+ret);
			return false;
		}
	}
	

}
