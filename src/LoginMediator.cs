/*
 * Connects LoginView and the login context in both directions. View button events are sent on to
 * the context, and the platform buttons become LoginPlatformCmd carrying the chosen platform.
 * Result events from the context call back into the view. Listeners are attached on register and
 * removed on removal through one shared list.
 */
using UnityEngine;
using Apollo;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

/// <summary>
/// Mediator between LoginView and LoginContext: the view's button events become login commands,
/// and the login results are handed back to the view.
/// </summary>
public class LoginMediator : EventMediator
{
	[Inject]
	public LoginView view { get; set; }

	public override void OnRegister()
	{
		// Init runs before the listeners are attached, so nothing the view dispatches during Init
		// reaches a handler here.
		view.Init();
		UpdateListeners(true);
	}

	public override void OnRemove()
	{
		UpdateListeners(false);
	}

	/// <summary>
	/// The same list adds (true) and removes (false), so every key attached here is also detached
	/// in OnRemove; add a new event only here.
	/// </summary>
	private void UpdateListeners(bool value)
	{
		view.dispatcher.UpdateListener(value, LoginViewEvent.OnInitMSDK, OnInitMSDK);
		view.dispatcher.UpdateListener(value, LoginViewEvent.GetVersionReqViewEvent, OnGetVersionReq);
		view.dispatcher.UpdateListener(value, LoginViewEvent.ClickLoginWX, OnClickLoginWX);
		view.dispatcher.UpdateListener(value, LoginViewEvent.ClickLoginQQ, OnClickLoginQQ);
		view.dispatcher.UpdateListener(value, LoginViewEvent.ClickLoginGuest, OnClickLoginGuest);
		view.dispatcher.UpdateListener(value, LoginViewEvent.ClickCtLogin, OnClickCtLogin);

		// These keys are heard on the context dispatcher, not on the view's.
		dispatcher.UpdateListener(value, LoginResult.LoginMSDKResult, OnLoginMSDKResult);
		dispatcher.UpdateListener(value, LoginResult.LoginTSDKResult, OnLoginTSDKResult);
		dispatcher.UpdateListener(value, LoginCommandEvent.LoginLodingCmd, OnLoginLoding);
		dispatcher.UpdateListener(value, LoginCommandEvent.LoginSuccessCmd, OnLoginSuccess);
		dispatcher.UpdateListener(value, LoginCommandEvent.GetVersionRspCmd, OnGetVersionRsp);
		dispatcher.UpdateListener(value, LoginCommandEvent.LoginInstalledCmd, OnLoginInstalled);
		dispatcher.UpdateListener(value, LoginCommandEvent.LoginUnitStateCmd, OnLoginUnitState);
	}

	void OnInitMSDK()
	{
		dispatcher.Dispatch(LoginViewEvent.OnInitMSDK);
	}

	void OnGetVersionReq()
	{
		dispatcher.Dispatch(LoginViewEvent.GetVersionReqViewEvent);
	}

	void OnClickLoginWX()
	{
		// The platform is the event data that LoginPlatformCommand receives.
		dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, ApolloPlatform.Wechat);
	}

	void OnClickLoginQQ()
	{
		dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, ApolloPlatform.QQ);
	}

	void OnClickLoginGuest()
	{
		dispatcher.Dispatch(LoginCommandEvent.LoginPlatformCmd, ApolloPlatform.Guest);
	}

	void OnClickCtLogin(IEvent evt)
	{
		// The login type is recorded before dispatching, so it is already set when the bound
		// command runs.
		PlayerLoginDataMgr.GetInstance().SetLoginType(LoginType.LoginByPC);
		dispatcher.Dispatch(LoginViewEvent.ClickCtLogin, evt.data);
	}

	void OnLoginMSDKResult(IEvent evt)
	{
		// The data must be a LoginFailed value, or the cast throws.
		view.OnLoginMSDKFailed((LoginFailed)evt.data);
	}

	void OnLoginTSDKResult(IEvent evt)
	{
		view.OnLoginTSDKFailed((LoginFailed)evt.data);
	}

	void OnLoginLoding(IEvent evt)
	{
		view.OnLoginLoding((int)evt.data);
	}

	void OnLoginSuccess(IEvent evt)
	{
		view.OnLoginLodingStateSuccess((int)evt.data);
	}

	void OnGetVersionRsp(IEvent evt)
	{
		view.OnGetVersionRspCmdEvent(evt);
	}

	void OnLoginInstalled(IEvent evt)
	{
		view.OnLoginInstalledFailed(evt);
	}

	/// <summary>
	/// Keeps the way the player signed in (1 WeChat, 2 QQ, else 0), so the next start replays it.
	/// </summary>
	void OnLoginUnitState(IEvent evt)
	{
		LoginType type = (LoginType)evt.data;
		view.OnSetLoginUinState(type == LoginType.LoginByWeiXin ? 1 : type == LoginType.LoginByQQ ? 2 : 0);
	}
}
