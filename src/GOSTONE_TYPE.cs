/// <summary>
/// What an AI move (chFlag) is: a stone, a pass, or a stone played again.
/// </summary>
public enum GOSTONE_TYPE
{
    GO_PUTSTONE = 0,
    GO_SKIPONE = 1,
    GO_REPUTSTONE = 2
}
