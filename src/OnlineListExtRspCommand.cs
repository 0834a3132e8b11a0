using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// Passes the page of online friends (T2UMsgOnlineListExt) on to the online friends box, as
/// OnlineListExtRsp.
/// </summary>
public class OnlineListExtRspCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgOnlineListExt InfoRsp = (T2UMsgOnlineListExt)this.evt.data;
        dispatcher.Dispatch(OnlineFriendsCommandEvent.OnlineListExtRsp, InfoRsp);
    }
}
