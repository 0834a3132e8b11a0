/*
 * Declares integer enums with no logic; several rely on implicit numbering, so a member's position
 * sets its value, and inserting one renumbers those after it.
 */
namespace sellalia
{
	public enum BetStage : int
	{
		BS_1 = 1,
		BS_2,
		BS_3,
		BS_4,
	}

	public enum BOOKTYPE : int
	{ 
		CHESSBOOK_LOCAL = 0,	// 仅供操作界面的棋书，用于判断处理。	
		CHESSBOOK_MINE,	// 我的棋谱。	
		CHESSBOOK_PROFESSIONAL,	// 职业棋谱。	
		CHESSBOOK_ALL,
		CHESSBOOK_OTHERPLAYER,	// 其他玩家上传的棋谱	
		CHESSBOOK_LIVE,	// 直播文件	
		CHESSBOOK_SUPER_EXPLAIN,	// 神级道场官方讲解	
	}

	public enum AttestationStatus : int
	{ 
		AS_NOR = 0,	// 没有认证	
		AS_OCC,	// 职业认证	
		AS_CHA,	// 业余认证	
		AS_AMA,	// 业余玩家认证	
		AS_CHA_NATIONAL,	// 业余6段 国内认证	
		AS_CHA_AMATEUR,	// 业余6段 非国内认证	
	}

	/// <summary>
	/// The EXPLAIN aliases bound two runs, 1–5 and 6–9; a value v falls in the first run when FIRST
	/// &lt;= v &lt;= LAST.
	/// </summary>
	public enum BoardOpTypes : int
	{
		BOT_NAV = 0,
		BOT_TRY,
		BOT_WHITE_FIRST,
		BOT_BLACK_FIRST,
		BOT_ALL_WHITE,
		BOT_ALL_BLACK,
		BOT_RP_ALPHABET,
		BOT_RP_NUMBER,
		BOT_RP_TRIANGLE,
		BOT_RP_CIRCLE,
		BOT_EXPLAIN_PUT_FIRST = BOT_TRY,
		BOT_EXPLAIN_PUT_LAST = BOT_ALL_BLACK,
		BOT_EXPLAIN_RP_FIRST = BOT_RP_ALPHABET,
		BOT_EXPLAIN_RP_LAST = BOT_RP_CIRCLE,
	}

	/// <summary>
	/// Each flag is a separate bit (1 to 16), so flags combine with |.
	/// </summary>
	public enum BoardCellFlag : int
	{
		BCF_COUNTING_AIR = 1,
		BCF_CALCULATING_FIX = 2,
		BCF_UNDETERMINED_KO = 4,
		BCF_EDITING_PRISONER = 8,
		BCF_EDITING_PRISONER2 = 16,
	}

	/// <summary>
	/// Starts at −1, so NONE is 0 and the following members run 1..9.
	/// </summary>
	public enum BoardCellPrisonerStatus : int
	{
		BCPS_UNINIT = -1,
		BCPS_NONE = 0,
		BCPS_BLACK_STONE,
		BCPS_WHITE_STONE,
		BCPS_BLACK_SPACE,
		BCPS_WHITE_SPACE,
		BCPS_BLACK_PRISONER,
		BCPS_WHITE_PRISONER,
		BCPS_NEITHER,
		BCPS_SPACE_AUTO1,
		BCPS_SPACE_AUTO2,
	}
}
