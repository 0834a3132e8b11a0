namespace ZalnoMex
{
    /// <summary>
    /// Result codes of the game server (iResultID / iEno of a notification; GameView.GetErrorMsg).
    /// 0 is success. The callers fix three values: -1014 a refused draw (DrawCommandRsp), -1016 a
    /// refused take-back (RetractCommandRsp), -1018 a refused count (CountCommandRsp, "对方拒绝点目请求").
    /// </summary>
    public enum ERROR_CODE
    {
        ERR_SYSTEM_UNKOWN_ERROR = -1000,
        SO_ERROR_ID_UNPACK_ERROR = -1001,
        ERR_OUTOF_BOARD = -1002,
        ERR_BOARDPOS_IS_UNAVAILABLE = -1003,
        ERR_COLOR_IS_INVAILDE = -1004,
        ERR_THE_POS_HAS_STONE = -1005,
        ERR_ISNOT_YOU_TURN = -1006,
        ERR_THE_POS_IS_A_KO = -1007,
        ERR_THE_MOVE_IS_SUICIDE = -1008,
        ERR_ROUND_NUM_IS_TOO_SMALL = -1009,
        ERR_TAKEBACK_TIME_IS_OVERLIMIT = -1010,
        ERR_CONTINUSOUS_TAKEBACK_FORBIDDEN = -1011,
        ERR_SECTION_STATUS_IS_WRONG = -1012,
        ERR_REQDRAW_TIME_IS_OVERLIMIT = -1013,
        ERR_WAIT_DRAWRSP_TIMEOUT = -1014,
        ERR_YOU_HAVE_NO_RIGHT = -1015,
        ERR_WAIT_TAKEBACKRSP_TIMEOUT = -1016,
        ERR_REQ_CAL_IS_TOO_QUICK = -1017,
        ERR_WAIT_OPP_RSP_TIMEOUT = -1018,
        ERR_CUR_ROUNDNUM_CANNOT_FORCE_CAL = -1019,
        ERR_SKIPONEROUND_TIME_IS_OVERLIMIT = -1020,
        E_RET_REPLAY_MISS_MSG = -1021,
    }
}
