/*
 * Re-dispatches LoginLodingCmd carrying the same event data this command received.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
/// <summary>
/// 游戏资源 更新数据
/// </summary>
public class LoginLodingCommand : EventCommand
{

	public LoginLodingCommand()
    {
        
    }
	
	public override void Execute()
	{
		dispatcher.Dispatch(LoginCommandEvent.LoginLodingCmd,evt.data);

	}
}
