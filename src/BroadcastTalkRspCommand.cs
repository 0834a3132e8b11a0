using System.Text;
using strange.extensions.command.impl;

/// <summary>
/// The SDK's answer to a line said in the live show (RenviNor.T2UMsgBroadcastTalkPara). Once taken,
/// a text line is the player's own: it goes to the live chat as ChatRspData (QueryChatRspCmd);
/// a refusal is logged with its reason.
/// </summary>
public class BroadcastTalkRspCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgBroadcastTalkPara msg = (RenviNor.T2UMsgBroadcastTalkPara)evt.data;
        StBroadcastReqData req = QueryBroadcastTalkCommand.LastRequest;
        if (msg.iResultID != 0)
        {
            string reason = msg.szResultStr == null ? string.Empty : Encoding.UTF8.GetString(msg.szResultStr, 0, System.Math.Min(msg.iResultStrLen, msg.szResultStr.Length));
            Log.Warning("BroadcastTalkRspCommand iResultID: " + msg.iResultID + " " + reason);
            return;
        }
        if (req == null || req.iType != 1)
        {
            return;
        }
        ChatRspData rsp = new ChatRspData();
        rsp.iSrcPlayerId = (int)req.dwUin;
        rsp.nType = 1;
        rsp.messageBody = Encoding.UTF8.GetString(req.szMsg ?? new byte[0]);
        rsp.nickName = req.szNick;
        rsp.nTalkID = req.iTalkID;
        dispatcher.Dispatch(ChatCommandEvent.QueryChatRspCmd, rsp);
    }
}
