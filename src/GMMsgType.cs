/// <summary>
/// Type of a game-message notification built for the AI game: the notify type (SoNotifyMsgTV.iType) it selects.
/// </summary>
public enum GMMsgType
{
    TYPE_PLAYING = ZalnoMex.ZalnoMexMacros.CMD_NOTIFY_PLAYING,
    TYPE_SKIPONEROUND = ZalnoMex.ZalnoMexMacros.CMD_NOTIFY_SKIPONEROUND,
    TYPE_SETTLEMENT = ZalnoMex.ZalnoMexMacros.CMD_NOTIFY_SETTLEMENT
}
