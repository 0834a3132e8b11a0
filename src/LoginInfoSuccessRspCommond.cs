/*
 * Forwards the success as a LoginSuccessCmd event whose data is the fixed value 33.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
/// <summary>
/// 当获取登陆信息成功
/// </summary>
public class LoginInfoSuccessRspCommond : EventCommand
{

	public LoginInfoSuccessRspCommond()
    {
        
    }
	
	public override void Execute()
	{
		dispatcher.Dispatch(LoginCommandEvent.LoginSuccessCmd,33);

	}
}
