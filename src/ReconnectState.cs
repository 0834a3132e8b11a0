/// <summary>
/// Where a game stands, as AppData keeps it for a reconnect: 0 none, 1 reconnecting, 2 playing
/// (the valid turn, as a new game or a move sets it), 3 the game is over (the settlement).
/// </summary>
public static class ReconnectState
{
    public const int RS_NONE = 0;
    public const int RS_VALIDTURN = 2;
    public const int RS_SETTLEMENT = 3;
}
