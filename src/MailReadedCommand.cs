/*
 * Marks one mail read. It looks up the event's ID in MailDataMgr, copies the mail's CGI URL into
 * the event payload, and picks the request to send by nButtonAct.
 */
using System;
using strange.extensions.command.impl;
using System.Runtime.InteropServices;
using RenviNor;

public class MailReadedCommand : EventCommand
{
    public override void Execute()
    {
        var mailInfo = (MailItemInfo)(evt.data);
        MailInfo mail = new MailInfo();
        bool bGetOk = MailDataMgr.GetInstance().GetMailByID(mailInfo.id, out mail);
        if (bGetOk)
        {
            mailInfo.cgi = mail.strCgiURL;
            // nButtonAct 0 goes through a CGI request built from the URL and ID, and 1 sends a
            // U2TMsgMailReaded. Any other value sends nothing and only logs.
            if (mail.nButtonAct == 0)
            {
                U2TMsgCGIReq req = CGIMaker.QueryMsgMailReadMake(mailInfo.cgi, mailInfo.id);
                var reqSize = Marshal.SizeOf(req);
                var pointer = Marshal.AllocHGlobal(reqSize);
                Marshal.StructureToPtr(req, pointer, false);
                var response = TSDKService.OnTSDKMessage(reqSize, pointer);
                Marshal.FreeHGlobal(pointer);
            }
            else if (mail.nButtonAct == 1)
            {
                RenviNor.U2TMsgMailReaded req = new RenviNor.U2TMsgMailReaded();
                req.cmdId = 602;
                req.nMsgNum = 1;
                // Only slot 0 receives the ID, through a BlockCopy of one int (4 bytes); the other
                // 199 slots stay zero, and nMsgNum 1 matches that single entry.
                req.arrMsgId = new int[200];
                int[] temp = { mailInfo.id };
                System.Buffer.BlockCopy(temp, 0, req.arrMsgId, 0, temp.Length * sizeof(int));
                var reqSize = Marshal.SizeOf(req);
                var pointer = Marshal.AllocHGlobal(reqSize);
                Marshal.StructureToPtr(req, pointer, false);
                var response = TSDKService.OnTSDKMessage(reqSize, pointer);
                Marshal.FreeHGlobal(pointer);
            }
            Log.Info("MailReadedCommand.Execute nButtonAct " + mail.nButtonAct);
        }
        else
        {
            // An unknown ID sends no request; only the log records it.
            Log.Info("MailReadedCommand.Execute not find mail by " + mailInfo.id);
            return;
        }
    }
}
