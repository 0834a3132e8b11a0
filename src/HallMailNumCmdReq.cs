/*
 * Requests mail counts in two separate messages, system mail first and then friend mail. Both go
 * through the SDK and use the paid show tag.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

public class HallMailNumCmdReq : EventCommand
{
    public override void Execute()
    {

        ReqSysEmail();

        ReqFriendEmail();
    }

    /// <summary>
    /// For system mail, only messages flagged as not read are counted.
    /// </summary>
    private void ReqSysEmail()
    {
        // The struct is declared without new, so C# requires every field to be assigned before it
        // is passed on; any field added to U2TMsgMailNum must be set here too.
        RenviNor.U2TMsgMailNum req;
        req.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_PLAYER_MAIL_NUM;
        req.nServerTag = (ushort)RenviNor.EmailType.ET_MSG_TYPE_SYS;
        req.nMsgStat = (uint)RenviNor.EmailState.EMAIL_FLAG_NOT_READ;
        req.nShowType = (int)RenviNor.MailTag.MAIL_TAG_PAID;

        var size = Marshal.SizeOf(req);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }

    /// <summary>
    /// For friend mail, the add and not-read flags are combined with a bitwise OR, so a single
    /// request covers both states.
    /// </summary>
    private void ReqFriendEmail()
    {

        RenviNor.U2TMsgMailNum req;
        req.cmdId = (int)NECmd.NEC_CMDID_QBW2U_REQ_PLAYER_MAIL_NUM;
        req.nServerTag = (ushort)RenviNor.EmailType.ET_MSG_TYPE_FREIEND;
        req.nMsgStat = (uint)(RenviNor.EmailState.EMAIL_FLAG_ADD | RenviNor.EmailState.EMAIL_FLAG_NOT_READ);
        req.nShowType = (int)RenviNor.MailTag.MAIL_TAG_PAID;

        var size = Marshal.SizeOf(req);
        var ptr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(req, ptr, false);

        int result = TSDKService.OnTSDKMessage(size, ptr);
        Marshal.FreeHGlobal(ptr);
    }
}
