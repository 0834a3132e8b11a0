using strange.extensions.command.impl;

/// <summary>
/// A reference branch was deleted from the live room's board: the live view redraws its branches.
/// </summary>
public class LiveDelRefBranchRsp : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LiveCommandEvent.LiveDelRefBranch);
    }
}
