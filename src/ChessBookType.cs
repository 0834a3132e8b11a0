/// <summary>
/// Source of the chess books shown in the chess-book list.
/// </summary>
public enum ChessBookType
{
    Mobile,
    PC_Professional,
    PC_LiveChess,
    Favourate
}
