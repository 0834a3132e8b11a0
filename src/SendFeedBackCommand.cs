using strange.extensions.command.impl;

/// <summary>
/// Sends the text that the player wrote on the feedback panel (command 310) through the SDK; the
/// answer comes back as TSDKMessageEvnet.OnTSDSendFeedBack.
/// </summary>
public class SendFeedBackCommand : EventCommand
{
    public override void Execute()
    {
        UpLoadLogToSvrCommond.SendFeedBack((string)evt.data);
    }
}
