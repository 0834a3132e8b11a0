/*
 * Wraps the notification selectors and one request selector in enum types, each value read from a
 * ZalnoMexMacros constant so that switching on the enum matches the numbers on the wire.
 * WQ_MSG_NOTIFY_TYPE holds the full notification set, and WQ_MSG_REQUEST_TYPE holds a single
 * request member.
 */
namespace ZalnoMex
{
    /// <summary>
    /// Notification selectors of SoNotifyMsgTV.iType (TSDKGameProcess.Process); the values are the
    /// CMD_NOTIFY_* macros of ZalnoMexMacros.
    /// </summary>
    public enum WQ_MSG_NOTIFY_TYPE
    {
        /// <summary>
        /// Enum initializers must be constant expressions, so each macro must be a const integral
        /// field for this to compile.
        /// </summary>
        CMD_NOTIFY_DEFAULT = ZalnoMexMacros.CMD_NOTIFY_DEFAULT,
        CMD_NOTIFY_GAME_START = ZalnoMexMacros.CMD_NOTIFY_GAME_START,
        CMD_NOTIFY_USER_READY = ZalnoMexMacros.CMD_NOTIFY_USER_READY,
        CMD_NOTIFY_MAKERULE = ZalnoMexMacros.CMD_NOTIFY_MAKERULE,
        CMD_NOTIFY_PLAYING = ZalnoMexMacros.CMD_NOTIFY_PLAYING,
        CMD_NOTIFY_TAKEBACK = ZalnoMexMacros.CMD_NOTIFY_TAKEBACK,
        CMD_NOTIFY_DRAW = ZalnoMexMacros.CMD_NOTIFY_DRAW,
        CMD_NOTIFY_SKIPONEROUND = ZalnoMexMacros.CMD_NOTIFY_SKIPONEROUND,
        CMD_NOTIFY_RESIGN = ZalnoMexMacros.CMD_NOTIFY_RESIGN,
        CMD_NOTIFY_POSITIONALJUDGEMENT = ZalnoMexMacros.CMD_NOTIFY_POSITIONALJUDGEMENT,
        CMD_NOTIFY_COUNTING = ZalnoMexMacros.CMD_NOTIFY_COUNTING,
        CMD_NOTIFY_OVERTIME = ZalnoMexMacros.CMD_NOTIFY_OVERTIME,
        CMD_NOTIFY_SETTLEMENT = ZalnoMexMacros.CMD_NOTIFY_SETTLEMENT,
        CMD_NOTIFY_MAKECURRULE = ZalnoMexMacros.CMD_NOTIFY_MAKECURRULE,
        CMD_NOTIFY_APOLLO_VOICE_INFO = ZalnoMexMacros.CMD_NOTIFY_APOLLO_VOICE_INFO,
        CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS = ZalnoMexMacros.CMD_NOTIFY_FROCECLIENTSYNGAMESTATUS,
        CMD_NOTIFY_SYNGAMESTATUS = ZalnoMexMacros.CMD_NOTIFY_SYNGAMESTATUS,
    }

    /// <summary>Request selectors of ReqMsgTV.iType as TSDKGameProcess names them.</summary>
    public enum WQ_MSG_REQUEST_TYPE
    {
        /// <summary>
        /// Equal in value to TMSG.REQUEST_SYNGAMESTATUS, but the two enum types still need an
        /// explicit cast to convert between them.
        /// </summary>
        CMD_REQUEST_SYNGAMESTATUS = ZalnoMexMacros.CMD_REQUEST_SYNGAMESTATUS,
    }
}
