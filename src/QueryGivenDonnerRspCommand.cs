using strange.extensions.command.impl;

/// <summary>
/// The donner state is already in RankManager (the TSDK bridge adds it); tells the hall to redraw.
/// </summary>
public class QueryGivenDonnerRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.QueryRankGiveDonnerRspCmd, evt.data);
    }
}
