/*
 * Receives the mail-number reply and casts its payload to T2UMsgMailNum.
 */
using strange.extensions.command.impl;
using RenviNor;

public class MailNumCommandRsp : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgMailNum numbers = (T2UMsgMailNum)evt.data;   
    }
}
