/*
 * Gives the request selectors a C# enum type. Each member takes its number from the matching
 * CMD_REQUEST_* constant, so the enum and the macros cannot drift apart.
 */
namespace ZalnoMex
{
    /// <summary>
    /// Request selectors of ReqMsgTV.iType (UWQReqMsgTVValue.select); the values are the
    /// CMD_REQUEST_* macros of ZalnoMexMacros.
    /// </summary>
    public enum TMSG
    {
        REQUEST_DEFAULT = ZalnoMexMacros.CMD_REQUEST_DEFAULT,
        REQUEST_MAKECURRULE = ZalnoMexMacros.CMD_REQUEST_MAKECURRULE,
        REQUEST_PLAYING = ZalnoMexMacros.CMD_REQUEST_PLAYING,
        REQUEST_TAKEBACK = ZalnoMexMacros.CMD_REQUEST_TAKEBACK,
        REQUEST_DRAW = ZalnoMexMacros.CMD_REQUEST_DRAW,
        /// <summary>
        /// Selector of the pass request, whose body is TCMD_REQUEST_SKIPONEROUND.
        /// </summary>
        REQUEST_SKIPONEROUND = ZalnoMexMacros.CMD_REQUEST_SKIPONEROUND,
        REQUEST_RESIGN = ZalnoMexMacros.CMD_REQUEST_RESIGN,
        REQUEST_POSITIONALJUDGEMENT = ZalnoMexMacros.CMD_REQUEST_POSITIONALJUDGEMENT,
        REQUEST_COUNTING = ZalnoMexMacros.CMD_REQUEST_COUNTING,
        REQUEST_ADMIN_JUDGE = ZalnoMexMacros.CMD_REQUEST_ADMIN_JUDGE,
        /// <summary>
        /// WQ_MSG_REQUEST_TYPE also holds this value, since both read CMD_REQUEST_SYNGAMESTATUS.
        /// </summary>
        REQUEST_SYNGAMESTATUS = ZalnoMexMacros.CMD_REQUEST_SYNGAMESTATUS,
    }
}
