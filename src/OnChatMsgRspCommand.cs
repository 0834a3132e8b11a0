/*
 * Handles a chat send result. On SPEAK_TIMELIMIT it marks the user as silenced and shows an OK
 * box. On success it clears the silenced flag, and any other result leaves it unchanged.
 */
using strange.extensions.command.impl;
using RenviNor;
using UnityEngine;

/// <summary>
///
/// 聊天消息返回
/// </summary>
public class OnChatMsgRspCommand : EventCommand
{
    public override void Execute()
    {
        T2URSP_ChatMsg rsp = (T2URSP_ChatMsg)evt.data;
        string tips = "";

        if (rsp.Result == (int)RtnResult.SPEAK_TIMELIMIT)
        {
            tips = "用户已被禁言";
            SingletonBase<AppData>.instance.IsSilenced = true;
            GlobalBox.OnShowGameUI(tips, null, GlobalBox.EnumBoxType.OK, "[3b5851]");
        }
        else if (rsp.Result == (int)RtnResult.RESULT_SUCCESS)
        {
            SingletonBase<AppData>.instance.IsSilenced = false;
        }
    }
}
