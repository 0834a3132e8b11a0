/*
 * Maps the failure stage reported in T2UMsgLoginTSDKFailed to a LoginTSDKResult: stage 1 gives
 * LoginTSDKFailedInStageAuth and stage 2 gives LoginTSDKFailedInStageLotus; any other stage
 * dispatches nothing.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;
public class LoginTSDKFailedCommand : EventCommand
{
	const int m_LoginFailStageAuth = 1;
	const int m_LoginFailStageLotus = 2;

	public override void Execute()
	{
		RenviNor.T2UMsgLoginTSDKFailed msgTsdkFailed =(RenviNor.T2UMsgLoginTSDKFailed)evt.data;

		if (msgTsdkFailed.failedStage == m_LoginFailStageAuth)
		{
			//登陆流程在TSDKAPP 失败 账户登陆
		
			dispatcher.Dispatch(LoginResult.LoginTSDKResult, LoginFailed.LoginTSDKFailedInStageAuth);
		}
		else if (msgTsdkFailed.failedStage == m_LoginFailStageLotus)
		{
			//登陆流程在TSDKServer 失败 大厅登陆
		
			dispatcher.Dispatch(LoginResult.LoginTSDKResult, LoginFailed.LoginTSDKFailedInStageLotus);

		}
	}
}
