/// <summary>
/// View seat of a player in the game: the local player sits at the bottom (0), the opponent in the middle (1).
/// </summary>
public enum ViewSeat
{
    VS_BUTTON = 0,
    VS_MIDDLE = 1
}
