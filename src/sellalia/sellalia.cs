/*
 * Declares the enumerations for grades, game rules and states, chat and board kinds, items, client
 * config keys, matches, clubs, notices, country codes and login stages. Most members take implicit
 * values counted up from the first, so any number taken from them depends on member order and
 * inserting a member shifts every later value. Where values are written out, their gaps and
 * separate ranges are part of the numbering.
 */
namespace sellalia
{
	#region sellalia.h
	/// <summary>
	/// Grades share one integer scale. K18 is 0, each later kyu adds one up to K1 at 17, D1 is 18
	/// and _D18 is 35, so D1 minus K1 is 1. UNGRADED sits below at -1.
	/// </summary>
	public enum GradeLevel
	{
		UNGRADED = -1,
		K18,K17,K16,K15,K14,K13,K12,K11,K10,K9,K8,K7,K6,K5,K4,K3,K2,K1,D1,D2,D3,D4,D5,D6,D7,D8,D9,_D10,_D11,_D12,_D13,_D14,_D15,_D16,_D17,_D18,
		/// <summary>
		/// P1 restarts at 100, leaving 36 to 99 unused, so _P18 is 117 and subtracting a D grade
		/// from a P grade gives a gap, not a step count.
		/// </summary>
		P1=100,P2,P3,P4,P5,P6,P7,P8,P9,_P10,_P11,_P12,_P13,_P14,_P15,_P16,_P17,_P18,
	};
	/// <summary>
	/// Implicit values 0 to 3. The GS_ names here are separate from the GameStatus members with the
	/// same prefix, because C# enum members are scoped to their type.
	/// </summary>
	public enum GradeSection
	{
		GS_UNGRADED,
		GS_K,
		GS_D,
		GS_P,
	};

	public enum FriendType
	{
		Friend_FRIEND=0,
		Friend_BLACKLIST=1,
		Friend_BLOCKLIST=2,
	}

	public enum GenderType
	{
		Gender_MALE=0,
		Gender_FEMALE=1,
		Gender_UNSPECIFIED=2,
	}

	//半目方式
	public enum GameRuleType
	{
		/// <summary>
		/// GRT_CHINESE_2_75 is fixed at 10, so values 4 to 9 name no rule.
		/// </summary>
		GRT_UNKNOWN, 
		GRT_CHINESE,
		GRT_JAPANESE,
		GRT_KOREAN,
		GRT_CHINESE_2_75=10,
	}
	//让子方式
	public enum FIRST_SETTING
	{
		FS_RANDOM,
		FS_INITIATOR_FRIST,
		FS_INITIATOR_LAST,
	};

	/// <summary>
	/// Steps take values 0 to 6 in the listed order, so comparing two steps numerically compares
	/// their position in this list.
	/// </summary>
	public enum CalcSteps
	{
		CalcStep_NotYet,
		CalcStep_ComfirmCalc,
		CalcStep_ComfirmAutoResult,
		CalcStep_ComfirmManualEdit,
		CalcStep_ManualEdit,
		CalcStep_ComfirmManualEnd,
		CalcStep_ComfirmManualResult
	};

	/// <summary>
	/// Starts at 0, so default(CHESSBOOK_VISIBLE_T) is CHESSBOOK_VISIBLE_ALLUSER.
	/// </summary>
	public enum CHESSBOOK_VISIBLE_T
	{
		CHESSBOOK_VISIBLE_ALLUSER=0,
		CHESSBOOK_VISIBLE_HIMSELF,
		CHESSBOOK_VISIBLE_FRIENDS,
	};

	/// <summary>
	/// BS_MAX shares 19 with BS_19, so ToString on 19 may return either name, and a switch cannot
	/// carry case labels for both.
	/// </summary>
	public enum BoardSize
	{
		BS_9=9,
		BS_13=13,
		BS_19=19,
		BS_MAX=19,
		/// <summary>
		/// Computed as 19 times 19, giving 361 cells.
		/// </summary>
		BS_CELLS_MAX=BS_MAX*BS_MAX,
	}
	
	/// <summary>
	/// GMT_MASTER is 255, the largest value a byte holds, leaving 3 to 254 unnamed.
	/// </summary>
	public enum GMType
	{
		GMT_NONE = 0,
		GMT_AMATEUR	= 1,
		GMT_PROFESSION = 2,
		GMT_MASTER = 255,
	}
	
	/// <summary>
	/// Values start at 1, so default(ChatType), which is 0, matches no member.
	/// </summary>
	public enum ChatType
	{
		CT_NORMAL = 1,
		CT_SYSTEM = 2,
		CT_GM = 3,
		CT_MATCH = 4,
		CT_HELP = 5,
		CT_CHESS = 6,
		CT_LOTTO	= 7,
	}
	
	public enum ChatTypeInMessageServer
	{
		MSCT_NORMAL = 1,
		MSCT_VOICE = 2,
	}

	/// <summary>
	/// CT_MAX is 5, one past CT_CHESSBOOK, so it equals the count of board kinds before it and can
	/// bound a loop or size an array indexed by this enum. Its CT_ names repeat those in ChatType
	/// and must be qualified by type.
	/// </summary>
	public enum ChessboardType
	{
		CT_MAIN = 0,
		CT_SOURCE,
		CT_RESEARCH,
		CT_REF_CHESS,
		CT_CHESSBOOK,
		CT_MAX,
	}

	/// <summary>
	/// UMT_NONE is 0 and so is the default value.
	/// </summary>
	public enum MemberType
	{
		UMT_NONE = 0,
		UMT_GOLD,
		UMT_WHITE_GOLD
	}

    public enum GameType
    {
		GT_UNKNOWN	= 0,	///< 0 - 未知
		GT_PROMOTION,		///< 1 - 升级
		GT_FRIENDLY,		///< 2 - 友谊
		GT_MATCH,			///< 3 - 比赛
		GT_LIVE,			///< 4 - 视频
		GT_EXPLAIN,			///< 5 - 讲解
		GT_TOURNAMENT,		///< 6 - 锦标
		GT_AI, 				///< 7 - AI
	};

	public enum GameStatus
	{
		GS_UNKNOW	= 0,	///< 0 - 未知
		GS_PREPARE,			///< 1 - 准备
		GS_LAYOUT,			///< 2 - 布局
		GS_MIDGAME,			///< 3 - 中盘
		GS_BEFORE_END,		///< 4 - 官子
		GS_END,				///< 5 - 结束
		GS_REPLAY			///< 6 - 回放
	};

	/// <summary>
	/// Item ids are sparse. The low ids follow their own numbering with gaps, and the entries from
	/// 10001 form a separate range, so a new entry needs an explicit value.
	/// </summary>
	public enum ITEM_ID_DEFINE {
		ITEM_NICKNAME_CHANGE = 1,			// 改昵称
		ITEM_QILI_CHANGE = 2,						// 改棋力
		ITEM_RECORD_CHANGE = 3,				// 改战绩
		ITEM_RECORD_CHANGE2 = 16,			// 改战绩2
		ITEM_BET_DOUBLE_100W = 34,		// 押金双倍返还卡，赢返还1倍，输如果不投降，不认输，或因为退出，强退，投降后立即掉线，都算做输
		ITEM_BET_SAFE_100W = 35,			// 押金安全保险卡，在比赛过程中，输了不认输，投降，立即退出，超时退出，立即掉线，强制退出，都视为没有下，返还全额押金
		ITEM_BET_DOUBLE_500W = 36,		// 押金双倍返还卡，赢返还1倍，输如果不投降，不认输，或因为退出，强退，投降后立即掉线，都算做输
		ITEM_BET_SAFE_500W = 37,			// 押金安全保险卡，在比赛过程中，输了不认输，投降，立即退出，超时退出，立即掉线，强制退出，都视为没有下，返还全额押金
		ITEM_BET_DOUBLE_1000W = 38,		// 押金双倍返还卡，赢返还1倍，输如果不投降，不认输，或因为退出，强退，投降后立即掉线，都算做输
		ITEM_BET_SAFE_1000W = 39,			// 押金安全保险卡，在比赛过程中，输了不认输，投降，立即退出，超时退出，立即掉线，强制退出，都视为没有下，返还全额押金
		ITEM_CHEMICAL_FERTILISER = 44,		// 化肥卡
		ITEM_BET_DOUBLE_10W = 45,			// 押金双倍返还卡，赢返还1倍，输如果不投降，不认输，或因为退出，强退，投降后立即掉线，都算做输
		ITEM_BET_SAFE_10W = 46,			// 押金安全保险卡，在比赛过程中，输了不认输，投降，立即退出，超时退出，立即掉线，强制退出，都视为没有下，返还全额押金
		ITEM_UPLOAD_CUSTOMIZED_FACE = 47,	// 自定义头像道具 ，可以上传自己想上传的头像
		ITEM_BET_DOUBLE_2000W = 62,			// 押金双倍返还卡，赢返还1倍，输如果不投降，不认输，或因为退出，强退，投降后立即掉线，都算做输
		ITEM_BET_SAFE_2000W = 63,			// 押金安全保险卡，在比赛过程中，输了不认输，投降，立即退出，超时退出，立即掉线，强制退出，都视为没有下，返还全额押金
		
		ITEM_BET_100W = 10001,
		ITEM_BET_500W = 10002,
		ITEM_BET_1000W = 10003,
		ITEM_EXPRESSION_PROP = 10004,
		ITEM_CLCOR_PROP = 10005,
	}

	public enum Items
	{
	    Item_1,
	    Item_2,
	};

	public enum ChangeType
	{
	    Change_ADD,
	    Change_REMOVE,
	    Change_UPDATE
	};

	/// <summary>
	/// Values 0 to 7 come from position, so adding a reason anywhere but the end renumbers the
	/// later reasons.
	/// </summary>
	public enum FoxMoneyDeductReason
	{
		FMDR_USECHATFACE,
		FMDR_SENDCHESS,
		FMDR_PLAYERRESEARCH,
		FMDR_PLAYERWATCHCHESS,
		FMDR_FULLSERVERBROADCAST,
		FMDR_CHESSBOOKVISIBLE,
		FMDR_GETROOMLIST,
		FMDR_SENDSMS
	};

	/// <summary>
	/// The 20 keys take positions 0 to 19, and a key's number is its place in this list, so
	/// CLIENT_CONFIG_CHAMPIONAWARD is 19.
	/// </summary>
	public enum CLIENT_CONFIG_T	//客户端控制参数
	{
		CLIENT_CONFIG_FACECHESSFUNC_SWITCH, //动画表情下棋盘是否生效开关，0--不生效,1---生效
		CLIENT_CONFIG_FOXMONEYCHARGE_CHATFACE,//动画表情每次使用所需福狐豆
		CLIENT_CONFIG_FOXMONEYCHARGE_SENDCHESS,//发送棋谱每次使用所需福狐豆
		CLIENT_CONFIG_FOXMONEYCHARGE_WATCHCHESS,//查看棋谱路数每次使用所需福狐豆
		CLIENT_CONFIG_FOXMONEYCHARGE_PLAYERRESEARCH,//玩家研究每次使用所需福狐豆
		CLIENT_CONFIG_FOXMONEYCHARGE_BROADCASTMSG,//大广播每次使用所需福狐豆
		CLIENT_CONFIG_FOXMONEYCHARGE_BROADCASTMSG_COLOR,//是否允许自定义大广播颜色开关，0--不允许,1---允许
		CLIENT_CONFIG_FOXMONEYCHARGE_BROADCASTMSG_BOLD,//是否允许自定义大广播文字加粗开关，0--不允许,1---允许
		CLIENT_CONFIG_BROADCASTMSG_INTERVALSECOND_LIMIT,//社团成员发广播每次间隔限制时间,单位:秒
		CLIENT_CONFIG_BROADCASTMSG_CHARCOUNT_LIMIT,//大广播游戏币（无福狐豆）发送字数限制
		CLIENT_CONFIG_BROADCASTMSG_FIXED_COLOR,//大广播游戏币（无福狐豆）颜色，16进制（沙漏0xff00000）
		CLIENT_CONFIG_BROADCASTMSG_DEFAULT_COLOR,//大广播福狐豆默认颜色，16进制（沙漏0xff00000）
		CLIENT_CONFIG_BROADCASTMSG_FACECOUNT_LIMIT,//大广播游戏币（无福狐豆）发送表情数目限制,默认 10
		CLIENT_CONFIG_CHARGE_SENDSMS_NORMAL,//后台常规短信通知所需福狐豆，默认 21
		CLIENT_CONFIG_CHARGE_SENDSMS_GOLD,//后台VIP短信通知所需福狐豆，默认 44
		CLIENT_CONFIG_DAYSMSCOUNT_NORMAL,//后台常规短信日限制条数（福狐豆充值也包含在内）
		CLIENT_CONFIG_DAYSMSCOUNT_GOLD,//后台VIP短信日限制条数（福狐豆充值也包含在内）
		CLIENT_CONFIG_ONLYMYSELFROOM_STAYMINUTE,//仅裁判允许进房间场景下，裁判连续不在社团房间超时被解散时间      1----2-66-30 天加时赛加时结束 （60分钟 30秒读秒 3次）以下同
		CLIENT_CONFIG_ENFORCECALCULATE_ROUNDS,//比赛房间斗完这个回合数以上后且房间用时大于1小时55分钟直接强制任务结束
		CLIENT_CONFIG_CHAMPIONAWARD, //决赛奖励系数，乘以福狐豆倍数，一定小于1 比如决赛奖励25% 就是 16*（25%） = 4 
	};

	/// <summary>
	/// Two-valued switch with 0 off and 1 on, so a test against zero gives the setting.
	/// </summary>
	public enum FriendOnlineNotice {
		FON_NOTICE_NO = 0,	///< 0 - 关闭好友上线提醒
		FON_NOTICE_YES = 1	///< 1 - 开启好友上线提醒
	};

	/// <summary>
	/// Same 0 and 1 layout as FriendOnlineNotice.
	/// </summary>
	public enum FriendPlayNotice {
		FPN_NOTICE_NO = 0,
		FPN_NOTICE_YES = 1
	};

	public enum LADType
	{
	    LAD_COMMENT,	/**< 0 - 讲解 */
	    LAD_AQ,			/**< 1 - 提问 */
	    LAD_EXPLAIN,	/**< 2 - 答疑 */
	    LAD_STEP		/**< 3 - 围棋步骤 (StudyView) */
	};
	
	/**
	 * 比赛结果类型
	 */
	public enum MatchResultReason
	{
	    /// <summary>
	    /// Starting at 1 leaves 0 free, so a zero value matches no reason. The later entries count
	    /// up to MRR_OFFLINE at 4.
	    /// </summary>
	    MRR_NORMAL = 1,	/**< 1 - 正常结果 */
	    MRR_REFUSE,		/**< 2 - 认输 */
	    MRR_DROP,	  	/**< 3 - 掉线(客户端报)  */
	    MRR_OFFLINE		/**< 4 - 掉线(服务器检测) */
	};
	
	/// <summary>
	/// Values rise in the listed order and leave gaps, so ordering by value keeps this order, but
	/// arithmetic between levels gives no step count.
	/// </summary>
	public enum MatchType
    {
		MT_NEWBIE = 10,			///< 10 - 新秀
		MT_LOW = 20,			///< 20 - 初级
		MT_MIDDLE  = 40,		///< 40 - 中级
		MT_HIGH = 70,			///< 70 - 高级
		MT_SUPER = 90,			///< 90 - 甲级
		MT_CLUB = 130,			///< 130 - 俱乐部
		MT_CUSTOM = 170,		///< 170 - 自定义
	};
	
	/// <summary>
	/// MS_END is 9 and MS_CANCEL is 11, so values 3 to 8 and 10 are unnamed. A test such as greater
	/// than MS_MATCH includes both closing states.
	/// </summary>
	public enum MatchStatus
    {
		MS_SIGNUP = 1,		///< 1 - 报名中
		MS_MATCH = 2,   	///< 2 - 进行中
		MS_END = 9,			///< 9 - 已结束
		MS_CANCEL = 11,  	///< 11 - 比赛取消
	};

	public enum MatchPlayerStatus
    {
		MPS_SIGNUP = 1,		///< 报名状态
		MPS_MATCH = 2,		///< 比赛状态
		MPS_END = 3,		///< 报名结束状态
	};
	
	/// <summary>
	/// Starts at 0, unlike MatchPlayerStatus, so the default value equals MPPS_NORMAL.
	/// </summary>
	public enum MatchRoomPlayerStatus
    {
		MPPS_NORMAL = 0,	///< 比赛前状态
		MPPS_INROOM = 1,	///< 进入房间状态
		MPPS_PLAYING = 2,	///< 比赛进行中
		MPPS_OUTROOM = 3,	///< 退出房间状态
	};
	
	/// <summary>
	/// Values 1 to 3 are run controls and 11 to 14 are rule-set edits, forming two separate bands.
	/// </summary>
	public enum MatchRuleManager
    {
		MRM_START = 1,			///< 开赛
		MRM_STOP = 2,			///< 停止报名
		MRM_FORCESTOP = 3,  	///< 强制停止
		MRM_INSERT = 11,   		///< 新增赛制
		MRM_UPDATE = 12,		///< 赛制更新
		MRM_DELETE = 13,   		///< 删除
		MRM_REFRESH = 14,  		///< 刷新
	};
	
	/// <summary>
	/// The sender, prefix, destination and display enums each count up from 0, and their zero
	/// member is the default for a new value.
	/// </summary>
	public enum GENERALNOTICE_SENDER_T
	{
		GENERALNOTICE_SENDER_NONE = 0,     
		GENERALNOTICE_SENDER_SERVER,       
		GENERALNOTICE_SENDER_WEBSERVER,    
		GENERALNOTICE_SENDER_GM,           
		GENERALNOTICE_SENDER_PLAYER,       
	};

	public enum GENERALNOTICE_PREFIX_T
	{
		GENERALNOTICE_PREFIX_NONE = 0,  
		GENERALNOTICE_PREFIX_ANNOUNCEMENT,  
		GENERALNOTICE_PREFIX_GM, 
		GENERALNOTICE_PREFIX_MESSAGE,  
		GENERALNOTICE_PREFIX_BROADCAST,  
		GENERALNOTICE_PREFIX_USER,  
	};

	public enum GENERALNOTICE_DESTINATION_T
	{
		GENERALNOTICE_DESTINATION_CURRENTCHATBOX = 0, 
		GENERALNOTICE_DESTINATION_ONLYHALL = 1,   
		GENERALNOTICE_DESTINATION_ONLYFIXROOM=2,   
	};

	public enum GENERALNOTICE_DISPLAY_T
	{
		GENERALNOTICE_DISPLAY_ONLYONCE=0,    
		GENERALNOTICE_DISPLAY_CYCLE=1,       
	};

	/// <summary>
	/// The only enum here declared internal, so it is not visible outside its assembly. Its single
	/// member is 1.
	/// </summary>
	internal enum DataErrorReportType
	{
		DERT_PUT_STONE_INVALID = 1
	};

	public enum ClubMemberStatus
	{
		CMS_STATUS_APPLY=0,	///< 0 - 申请中
		CMS_STATUS_NORMAL=1,           
	};

	/// <summary>
	/// Positions are spaced 1, 2, 4, 6 and 9, with smaller numbers for the positions listed first,
	/// and the values between them are unnamed.
	/// </summary>
	public enum ClubMemberPosition
	{
		CMP_POS_PRESIDENT = 1,	///< 1 - 社长
		CMP_POS_VICE_PRESIDENT=2, 
		CMP_POS_ELDER=4, 
		CMP_POS_ESSENCE=6,   
		CMP_POS_MEMBER=9,     
	};

	/// <summary>
	/// Explicit values 0, 1, 2, 5 and 9 leave gaps. A status outside these casts without error but
	/// matches no name.
	/// </summary>
	public enum ClubStatus
	{
		CS_STATUS_APPLY = 0,	///< 0 - 申请中
		CS_STATUS_NORMAL = 1,  
		CS_STATUS_BAN = 2,
		CS_STATUS_FROZEN=5,
		CS_STATUS_DISSOLVE=9,         
	};

	/// <summary>
	/// Codes are explicit and scattered up to 11111, so they cannot index an array. Enum.IsDefined
	/// tells whether a number is a listed country.
	/// </summary>
	public enum CountryCode {	// 国家代码
		CC_UNKNOWN = 0,
		CC_UnitedStates = 1,       //美国
		CC_Russia = 7,             //俄罗斯
		CC_Egypt = 20,             //埃及
		CC_SouthAfrica = 27,       //南非
		CC_Greece = 30,            //希腊
		CC_Netherlands = 31,       //荷兰
		CC_Belgium = 32,           //比利时
		CC_France = 33,            //法国
		CC_Spain = 34,             //西班牙
		CC_Hungary = 36,           //匈牙利
		CC_Italy = 39,             //意大利
		CC_Romania = 40,           //罗马尼亚
		CC_Switzerland = 41,       //瑞士
		CC_Austria = 43,           //奥地利
		CC_UnitedKingdom = 44,     //英国
		CC_Denmark = 45,           //丹麦
		CC_Sweden = 46,            //瑞典
		CC_Norway = 47,            //挪威
		CC_Poland = 48,            //波兰
		CC_Mexico = 52,            //墨西哥
		CC_Argentina = 54,         //阿根廷
		CC_Brazil = 55,            //巴西
		CC_Chile = 56,             //智利
		CC_Colombia = 57,          //哥伦比亚
		CC_Venezuela = 58,         //委内瑞拉
		CC_Malaysia = 60,          //马来西亚
		CC_Australia = 61,         //澳大利亚
		CC_Indonesia = 62,         //印度尼西亚
		CC_Philippines = 63,       //菲律宾
		CC_NewZealand = 64,        //新西兰
		CC_Singapore = 65,         //新加坡
		CC_Thailand = 66,          //泰国
		CC_JP = 81,                //日本 
		CC_KR = 82,                //韩国 
		CC_TW = 83,                //中国台湾 
		CC_Vietnam = 84,           //越南
		CC_CN = 86,                //中国 
		CC_Turkey = 90,            //土耳其
		CC_India = 91,             //印度
		CC_Pakistan = 92,          //巴基斯坦
		CC_Iran = 98,              //伊朗
		CC_Nigeria = 234,          //尼日利亚
		CC_Germany = 349,               //德国
		CC_Portugal = 351,              //葡萄牙
		CC_Ireland = 353,               //爱尔兰
		CC_Albania = 355,               //阿尔巴尼亚
		CC_Finland = 358,               //芬兰
		CC_Bulgaria = 359,              //保加利亚
		CC_Lithuania = 370,             //立陶宛
		CC_Latvia = 371,                //拉脱维亚
		CC_Belarus = 375,               //白俄罗斯
		CC_Ukraine = 380,               //乌克兰
		CC_Serbia = 381,                //塞尔维亚
		CC_Croatia = 385,               //克罗地亚
		CC_Slovenia = 386,              //斯洛文尼亚
		CC_CzechRepublic = 420,         //捷克共和国
		CC_Slovakia = 421,              //斯洛伐克
		CC_NorthKorea = 850,            //北朝鲜
		CC_HongKong = 852,              //中国香港
		CC_Macao = 853,                 //中国澳门
		CC_Syria = 964,                 //叙利亚
		CC_SaudiArabia = 967,           //沙特阿拉伯
		CC_Israel = 973,		//以色列
		CC_Canada = 11111		//加拿大
	}

	/// <summary>
	/// Stages count 0 to 7 in the listed order, so a test like at least LoginStatus_LoggedIn also
	/// matches LoginStatus_LoggingOut and both server states.
	/// </summary>
	public enum LoginStatus
	{
		LoginStatus_LoggedOut,     /// 没有登录 
		LoginStatus_LoggingIn,     /// 正在登录过程中 
		LoginStatus_FirstLoggedIn, /// 第1包校验返回 
		LoginStatus_RegUserInfo,   /// 第2包登录注册返回 
		LoginStatus_LoggedIn,      /// 登录成功 
		LoginStatus_LoggingOut,    /// 退出过程中（正常退出/强制退出） 
		LoginStatus_EnteringServer,    /// 正在进服务器
		LoginStatus_EnteredServer,		/// 进服务器
	};

	#endregion
}
