/// <summary>
/// Look of the chess board.
/// </summary>
public enum BoardStyle
{
    Wood,
    Rock
}
