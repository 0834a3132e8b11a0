/*
 * Re-dispatches the incoming event data unchanged as LoginCommandEvent.GetVersionRspCmd.
 */
using strange.extensions.command.impl;

public class GetVersionRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LoginCommandEvent.GetVersionRspCmd, this.evt.data);
    }
}
