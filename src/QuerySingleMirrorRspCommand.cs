using strange.extensions.command.impl;

/// <summary>
/// The mirrors of the friends who asked to be friends are in: the friend screen redraws its
/// invite list where it is open.
/// </summary>
public class QuerySingleMirrorRspCommand : EventCommand
{
    public override void Execute()
    {
        if (FriendView.Instance != null)
        {
            FriendView.Instance.RefFriendInviteList();
        }
    }
}
