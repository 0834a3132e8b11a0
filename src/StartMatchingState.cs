/// <summary>
/// Panel that the matching view shows.
/// </summary>
public enum StartMatchingState
{
    NO,
    MatchingLablePanel,
    WaitLablePanel,
    MatchingRivalPanel
}
