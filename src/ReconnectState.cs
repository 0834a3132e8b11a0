/// <summary>
/// Where a game stood when a reconnect happened, as AppData keeps it (0 none): inside a valid
/// turn, or in the settlement.
/// </summary>
public static class ReconnectState
{
    public const int RS_NONE = 0;
    public const int RS_VALIDTURN = 1;
    public const int RS_SETTLEMENT = 2;
}
