using strange.extensions.command.impl;

/// <summary>
/// Passes a live chat notice (from the PC chat server, MiscNetEvents) to the chat lists, whose
/// views show it, and on to the live chat as NotifyChatRspCmd.
/// </summary>
public class NotifyBroadcastTalkRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(ChatCommandEvent.NotifyChatRspCmd, SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().AddNotifyTalk(evt.data));
    }
}
