/// <summary>
/// Type of a game-message notification built for the AI game.
/// </summary>
public enum GMMsgType
{
    TYPE_PLAYING,
    TYPE_SKIPONEROUND,
    TYPE_SETTLEMENT
}
