/*
 * Clicking this lobby chat item opens the chat panel, passing Lobby both as the tab to show and as
 * the only entry in its tab list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Timers;
using sellalia;

/// <summary>
/// 大厅聊天
/// </summary>
public class HallViewChatItem : ChatItem
{
    protected override void onBoxcolliderClick(GameObject go)
    {
        ChatPanelView view = SingletonBase<UIManager>.instance.Open("ChatPanel") as ChatPanelView;
        view.SetTab(ChatPanelView.TabType.Lobby, new List<ChatPanelView.TabType>() { ChatPanelView.TabType.Lobby });
    }
}
