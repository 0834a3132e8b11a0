/*
 * Declares shared integer enumerations for stones, moves, servers, settings, game phases, bet
 * awards, special results and piece placement; no logic lives here, and a member without an
 * explicit value takes the previous one plus one, starting from zero.
 */
namespace sellalia
{
	/// <summary>
	/// SC_NONE is 0, so a zero-initialised field reads as no colour.
	/// </summary>
	public enum StoneColor
	{
		SC_NONE,
		SC_BLACK,
		SC_WHITE,
		SC_BOTH,
		SC_INVALID
	}

	public enum StoneAction
	{
		ST_NULL,
		ST_SETPIECE,
		ST_SKIPROUND,
		ST_RETRACT
	}

	/// <summary>
	/// Numbering starts at 1, so ST_MATCH is 2 and a default zero matches no member.
	/// </summary>
	public enum ServerTypes
	{
		ST_NORMAL = 1,
		ST_MATCH,
	}

	public enum ServerStatus
	{
		SS_ONLINE = 0,
		SS_OFFLINE,
		SS_FULL,
		SS_MAINTAIN,
	}

	public enum tagSetting
	{
		SETTING_REFUSE_INVITE = 1, //拒绝邀请
	}

	public enum eGameStatusRule
	{
		GSR_LAYOUT = 50,
		GSR_MIDGAME = 100, // 中局  
		GSR_REMAINING = 150, // 残局
	}

	public enum _BetAwardCategory
	{
		BAC_Medal = 1,
		BAC_Item,
	}

	public enum _BetAwardRuleCategroy
	{
		BARC_BetSumOfLoss = 1,
		BARC_BetSum,
	}

	public enum ShengxiaoType
	{
		SX_0,
		SX_1,
		SX_2,
		SX_3,
		SX_4,
		SX_5,
		SX_6,
		SX_7,
		SX_8,
		SX_9,
		SX_10,
		SX_11
	}

	public enum SpecialResult
	{
		SR_MID_GAME = -1,
		SR_TIMEOUT = -2,
		SR_OFFLINE = -3,
	}

    public enum SetPutType
    {
        SPT_INVALID,
        SPT_CHESS,
        SPT_EXPLAIN,
        SPT_EXPLAIN_REF_POINT,
        SPT_BOARDCAST,
        SPT_RESEARCH,
        SPT_REF_INPUT,
        SPT_REF_INPUT_REF_POINT,
        SPT_CHESSBOOK,
        SPT_NAVIGATE,
        SPT_NAVIGATE_REMOTE,
        SPT_REPLAY,
        SPT_REPLAY_REF_POINT,
        SPT_INVALID_SKIP_ROUND, // invalid skip round reason
        SPT_INVALID_RETRACT,    // invalid retract  reason
        SPT_INVALID_APPLY_CALC, // invalid apply calc reason
        /// <summary>
        /// Implicitly 16; adding a member above it shifts every later value.
        /// </summary>
        SPT_CLEARDEAD
    }

    public enum SetPieceFlag
    {
        SPF_PRE_PLACE = 1
    }

    public enum SetPieceType
    {
        SPT_NORMAL = 0,
        SPT_BM
    }
}
