/*
 * Handles the account-ban reply. It turns iReserver into a date through Common.UnixToDataTime,
 * builds the notice text, closes any open BaseBox, shows an OK box and disables the login button
 * state. Pressing OK logs the player out.
 */
using RenviNor;
using UnityEngine;
using strange.extensions.command.impl;

/// <summary>
/// 被封账号的回调
/// </summary>
public class OnTSDKPunishRspCommand : EventCommand
{
     public override void Execute()
    {
		T2UMsgPunish msg = (T2UMsgPunish)evt.data;

		System.DateTime dtReserver = Common.UnixToDataTime(msg.iReserver);
		string szReason = dtReserver.ToString("yyyy年MM月dd日HH点mm分");
		szReason = "由于违规操作，账号被封停。解封时间：" + szReason + "，请规范游戏行为。";

		//显示被封公告 归属到Global模块
		BaseBox.Destroy();
		GlobalBox.OnShowGameUI(szReason, OnUserEixt, GlobalBox.EnumBoxType.OK,"[3b5851]");

		//强制锁定"点击登录"按钮
		SingletonBase<AppData>.instance.SetLoginClientExeState(false);
     }

    //若玩家确定  退出游戏
     bool OnUserEixt(GlobalBox.EnumButtonClick result)
     {
         // Only the OK result logs out. The method returns true for every result.
         if (result == GlobalBox.EnumButtonClick.OK)
         {
             LoginView.Instance.LogOut();
         }
        
         return true;
     }
}
