using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Passes the friend messages of the mail box (MsgCGIMsgBox) on to the mail view.
/// </summary>
public class CgiMsgBoxCommandRsp : EventCommand
{
    public override void Execute()
    {
        MsgCGIMsgBox msg = (MsgCGIMsgBox)evt.data;
        dispatcher.Dispatch(MailCommandEvent.FriendMsgRsp, msg);
    }
}
