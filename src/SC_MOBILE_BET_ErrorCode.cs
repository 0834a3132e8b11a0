/// <summary>
/// Bet error codes. Thirteen are negative and run consecutively from -1101 to -1113. The other
/// three are positive five-digit values outside that run, so a code's sign alone does not mark it
/// as bet-related.
/// </summary>
public enum SC_MOBILE_BET_ErrorCode
{
        NEC_SC_BET_MONEY_INSUFFICIENT = 10306,
        NEC_SC_BET_STAGE = -1101,
        NEC_SC_BET_GAME_OVER = -1102,
        NEC_SC_BET_MONEY_LIMIT = -1103,
        NEC_SC_BET_BET_COUNT_LIMIT = -1104,
        NEC_SC_BET_NOT_BET_ROOM = -1105,
        NEC_SC_BET_CHANGE_STAGE = -1106,
        NEC_SC_BET_SAME_STAGE_CANNT_DIFFERENT = -1107,
        NEC_SC_BET_NOT_ENOUGH_SPECTATOR = -1108,
        NEC_SC_BET_NOT_MAIN_LOBBY = -1109,
        NEC_SC_BET_BLACK_WHITE_OFFLINE = -1110,
        NEC_SC_BETER_NO_BLACKER_WHITER = -1111,
        NEC_SC_BET_HANDS_LIMIT = -1112,
        NEC_SC_BET_NOMONEY = -1113,
        E_RET_UPDATE_ECSYS_FAILED = 10202,
        E_RET_QUERY_BASEINFO_FAILED= 10205,
};
