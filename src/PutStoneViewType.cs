/// <summary>
/// How a PutStone event refreshes the board.
/// </summary>
public enum PutStoneViewType
{
    SELF_LOCAL,
    SELF_REMOTE,
    OTHER_REMOTE,
    REBUILD
}
