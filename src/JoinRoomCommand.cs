/*
 * Relays the whole incoming event as GlobalCommandEvent.JoinRoomViewEvent on the context
 * dispatcher.
 */
using strange.extensions.command.impl;

public class JoinRoomCommand : EventCommand
{
    public JoinRoomCommand()
    {
    }
    
    public override void Execute()
    {
        Log.Info("JoinRoomCommand");
        dispatcher.Dispatch(GlobalCommandEvent.JoinRoomViewEvent, this.evt);    // 加入房间
    }
}
