using sellalia;

namespace sellalia
{
    #region 系统类

    #region enum消息值定义

    /// <summary>
    /// 错误代码值定义
    /// </summary>
    enum NetErrorCode
    {
        /// <summary>
        /// Only NEC_SUCCESS is zero, so a default NetErrorCode field reads as success until it is
        /// set. The sign does not split success from failure: NEC_ERROR, the login codes 200 and
        /// 201 and NEC_SERVER_FULL are positive. Compare against named values rather than testing
        /// for below zero. With no access modifier this enum is internal, unlike the public enums
        /// below. The values are shared with the server, so renumbering one changes what the client
        /// reads from the wire.
        /// </summary>
        NEC_SUCCESS = 0,
        NEC_ERROR = 1,
        NEC_FAILED = -1,
        NEC_INVALID_USER = -2,
        NEC_INVALID_REQUEST = -3,
        NEC_USER_EXIST_REQUEST = -4,
        NEC_MAIN_NAV_ALL_SERVERS_DOWN = -100,
        NEC_LOGIN_INVALID_VERSION = -101,
        NEC_INVALID_LOGIN_CREDENTIALS = 200,
        NEC_INVALID_LOGIN_BAN = 201,
        NEC_REG_USER_DUP_USERNAME = -210,
        NEC_REG_USER_DUP_NICKNAME = -211,
        NEC_REG_USER_DUP_EMAIL = -212,
        NEC_REG_USER_INVAILD_USERNAME = -213,
        NEC_REG_USER_INVALID_NICKNAME = -214,
        NEC_REG_USER_INVALID_PASSWORD = -215,
        NEC_REG_USER_INVALID_EMAIL = -216,
        NEC_REG_USER_INVALID_GRADE = -217,
        NEC_REG_USER_INVALID_COUNTRY = -218,
        NEC_REG_USER_INVALID_AVATAR = -219,
        NEC_REG_USER_INVALID_SEX = -220,	// 性别(取值 0x01 表示男，其余表示女)
        NEC_INVALID_MAC_LOGIN_BAN = -221,
        NEC_SERVER_FULL = 300,
        NEC_GAME_DATA_BEGIN = -500,
        NEC_GAME_DATA_END = -501,
        NEC_GAME_DATA_NO_GAME = -502,
        NEC_CREATE_LIVE_ROOM_NO_PERMISSION = -503,
        NEC_INVITE_PLAYER_REJECT = -504,
        NEC_AUTO_INVITE_END = -505,
        NEC_MATCH_ROOM_INVITE_PLAYER_TIME_LIMIT = -506,
        NEC_AUTO_INVITE_INVITEE_END = -507,
        NEC_CREATE_ROOM_NEED_ITEM = -508,
        NEC_CREATE_ROOM_INVALID_SRC = -509,
        NEC_CREATE_ROOM_OPPONENT_MOMNEY_LACK = -520,
        NEC_CREATE_ROOM_SELF_MOMNEY_LACK = -521,
        NEC_SET_PIECE_ILLEGAL = -700,
        NEC_UNDO_SET_PIECE_FORBIDDEN = -701,
        NEC_UNDO_SET_PIECE_LIMITED = -702,
        /// <summary>
        /// Negative like the refusals around it, yet its comment says undo may begin. A handler
        /// that treats every negative code as an error would turn this into a failure.
        /// </summary>
        NEC_UNDO_SET_PIECE_BEGIN = -703,		// 允许开始悔棋
        NEC_UNDO_SET_PIECE_REFUSED = -704,		// 拒绝了对方的悔棋
        NEC_SKIP_SET_PIECE_LIMITED = -705,
        NEC_CALCULATE_DENY = -706,
        NEC_CALCULATE_INVALID = -707,
        NEC_CALCULATE_DISAGREE_RESULT = -708,
        NEC_DRAW_REFUSED = -709,
        NEC_UNDO_SET_PIECE_IN_PROGRESS = -710,	// 悔棋正在进行中
        NEC_CALCULATE_IN_PROGRESS = -711,	// 申请终局正在进行中
        NEC_DRAW_IN_PROGRESS = -712,		// 申请和棋正在进行中
        NEC_CLEARDEAD_ERROR = -713,			// 提子失败
        NEC_CLEARDEAD_DENY = -714,			// 拒绝了对方的提子
        NEC_PLAY_ALREADY_FINISHED = -715,	// 对局已经结束
        /**
        * 投注失败具体原因
        * NEC_SC_BET_MONEY_INSUFFICIENT：对手金币不够，投注失败
        * NEC_SC_BET_STAGE：第二阶段，无法投注
        * NEC_SC_BET_GAME_OVER：对局结束，无法投注
        * NEC_SC_BET_MONEY_LIMIT：投注数额越限
        * NEC_SC_BET_BET_COUNT_LIMIT：一路局投注次数越限
        */
        NEC_SC_BET_MONEY_INSUFFICIENT = -1100,	// 对手金币不够，投注失败
        NEC_SC_BET_STAGE = -1101,			    // 第二阶段，无法投注
        NEC_SC_BET_GAME_OVER = -1102,			// 对局结束，无法投注
        NEC_SC_BET_MONEY_LIMIT = -1103,		    // 投注数额越限
        NEC_SC_BET_BET_COUNT_LIMIT = -1104,	    // 一路局投注次数越限
        NEC_SC_BET_NOT_BET_ROOM = -1105,	    // 不是投注房间
        NEC_SC_BET_CHANGE_STAGE = -1106,	    // 切换投注阶段失败
        NEC_SC_BET_SAME_STAGE_CANNT_DIFFERENT = -1107, // 同组的阶段已经投注过，无法切换到不同一方
        NEC_SC_BET_NOT_ENOUGH_SPECTATOR = -1108, // 观众数量不能大于12
        NEC_SC_BET_NOT_MAIN_LOBBY = -1109,    //如果没有从手机端大厅登录，不能投注
        NEC_SC_FRIEND_IN_OTHER_BLACKLIST = -1200,// 添加好友失败，已经在对方的黑名单列表里
        NEC_SC_FRIEND_IN_MY_BLACKLIST = -1201,  // 添加好友失败，已经在自己的黑名单列表里
        NEC_SC_FRIEND_IN_MY_FRIENDLIST = -1202, // 添加好友失败，已经在自己的好友名单里
        NEC_SC_FRIEND_COUNT_LIMIT = -1203,      // 不能添加过多的好友
        NEC_SC_ONLINE_NOTICE_COUNT_LIMIT = -1204, // 是否进入上线提醒列表，只能进入10个
        NEC_SC_PLAY_NOTICE_COUNT_LIMIT = -1205, // 是否进入进入对局提醒列表，只能进入10个
        NEC_SC_BLACKLIST_IN_MY_BLACKLIST = -1210,// 添加黑名单失败，已经在自己的黑名单列表里
        NEC_SC_BLACKLIST_COUNT_LIMIT = -1211,   // 不能添加过多的黑名单
        NEC_SC_FRINEDINFO_NO_MODIFY = -1250,    // 不能设置好友而已信息，当来源非法时
        NEC_SC_ITEM_NOT_ENOUGH = -1400,
        NEC_SC_ITEM_GET_DEFINE_ERROR = -1401,
        NEC_SC_ITEM_GET_LIST_ERROR = -1402,
        NEC_SC_ITEM_GET_VERSION_ERROR = -1403,
        NEC_SC_ITEM_NOT_ONLINE = -1404,         //  不能发送消息给指定的玩家，从玩家列表中查不到
        NEC_SC_ITEM_LEVEL_TOO_HIGH = -1405,     //  不能发送消息给指定的玩家，目标玩家等级太高
        NEC_SC_ITEM_NICKNAME_RE = -1406,        //  屏蔽词汇
        NEC_SC_ITEM_GET_USERINFO_ERROR = -1407, //  向用户信息服务器，获取信息失败
        NEC_SC_ITEM_NOT_MONEY_INFO = -1408,     //  向用户信息服务器，获取金币不存在
        NEC_SC_ITEM_IS_END_MONEY = -1409,       //   账户出现问题, 请及时联系在线客服
        NEC_SC_CLUB_ERROR = -1500,              // 围棋俱乐部操作错误 
        NEC_SC_CLUB_ALREADY_JOINED = -1501,     // 已经加入了围棋俱乐部
        NEC_SC_CLUB_DUP_LOCALNAME = -1502,      // 围棋俱乐部存储的俱乐部名字和其它俱乐部名字重复
        NEC_SC_CLUB_DUP_GLOBALNAME = -1503,     // 围棋俱乐部广播的俱乐部名字和其它俱乐部名字重复
        NEC_SC_CLUB_CREATE_NO_MONEY = -1504,    // 围棋俱乐部创建失败，没有足够的金币
        NEC_SC_CLUB_EXTEND_NO_MONEY = -1505,    // 围棋俱乐部续费失败，没有足够的金币
        NEC_SC_CLUB_GET_MONEY_NO_RIGHT = -1506, // 领取围棋俱乐部公共金币失败，没有领取权限
        NEC_SC_CLUB_GETED_MONEY = -1507,        // 已经领取围棋俱乐部公共金币
        NEC_SC_CLUB_NO_MONEY = -1508,           // 围棋俱乐部中没有足够的公共基金提取
        NEC_SC_CLUB_NO_EXIST_MEMBER = -1509,    // 围棋俱乐部添加副会长时,添加的副会长不存在
        NEC_SC_CLUB_BEYOND_VICE = -1510,        // 围棋俱乐部超出可添加的副会长人数范围
        NEC_SC_CLUB_NO_RIGHT = -1511,           // 围棋俱乐部执行操作,没有执行权限
        NEC_SC_CLUBMEMBER_DONATE_MONEY_BEYOND = -1551, //（俱乐部捐赠公共基金）个人捐赠数目达到上限，无权继续捐赠
        NEC_SC_SEND_SMS_LIMITED = -1800,        // 超出移动消息发送频率限制
        NEC_SC_SEND_SMS_NO_RECEIVER = -1802,        // 没有找到指定接受消息的用户
        NEC_SC_AWARD_NOT_TIME = -1820,              // 不是领取时间段
        NEC_SC_HAVE_GET = -1830,                    // 已经领取

        NEC_SC_GM_INSUFFICIENT_PERMISSIONS = -1900,  //gm权限不足


        NEC_MATCHMGR2_NO_MEMORY = -2000,             // 内存不足
        NEC_MATCHMGR2_CHAMPIONSHIP_DAN_MISMATCH = -2001,   // 段位不匹配
        NEC_MATCHMGR2_CHAMPIONSHIP_NOT_FOUND = -2002,   // 锦标赛找不到
        NEC_MATCHMGR2_CHAMPIONSHIP_CANNOT_SIGNUP = -2003,   // 报名失败, 当前时间不能报名
        NEC_MATCHMGR2_CHAMPIONSHIP_ID_REQUIRED = -2004,   // 不能退报名, 请指定事件ID
        NEC_MATCHMGR2_CHAMPIONSHIP_MEMBERS_FULL = -2005,  // 报名人数已满
        NEC_MATCHMGR2_CHAMPIONSHIP_ALREADY_STARTED = -2006, // 已经开始比赛，退出失败
        NEC_MATCHMGR2_CHAMPIONSHIP_GT_MINGAMECOUNT = -2007, // 大于最大启动局数，报名失败
        NEC_MATCHMGR2_CHAMPIONSHIP_LT_MINGAMECOUNT = -2008, // 小于最小启动局数，报名失败
        NEC_MATCHMGR2_CHAMPIONSHIP_FEE_NOT_ENOUGH = -2009, // 报名费不足
        NEC_MATCHMGR2_CHAMPIONSHIP_NOT_CLUB_MEMBER = -2010, // 不是该俱乐部成员，报名失败
        NEC_MATCHMGR2_CHAMPIONSHIP_CLUB_FULL = -2011, // 俱乐部人数已满，报名失败

    }
    #endregion

    #region 玩家列表相关类
    /// <summary>
    /// 玩家信息在排序中的枚举
    /// </summary>
    public enum PLAYER_SORT_OCCUPATION
    {
        PO_NORMAL = 0,
        PO_WORLD_CHAMPION = 1,
        PO_NATIONAL_CHAMPION = 2,
        PO_OCCUPATION = 3,
        PO_AMATEUR_CHAMPION = 4,
        PO_AMATEUR = 5
    };
    public enum PlayerStatus
    {
        /// <summary>
        /// PS_IDLE is 0 and so is the default value of an unset PlayerStatus.
        /// </summary>
        PS_IDLE = 0,
        PS_PLAYING = 1,
        PS_WATCHING = 2,
    };
    #endregion
    #region 消息ID常量定义
    /// <summary>
    /// 消息id定义
    /// </summary>
    public enum MsgTypeID
    {
        /*****************************
        一级消息ID
        *****************************/

        /// <summary>
        /// 玩家列表通知
        /// </summary>
        MTID_SC_PLAYER_ENTRY_ADD_NOTIFICATION = 1500,
        /// <summary>
        /// 玩家列表更新通知
        /// </summary>
        MTID_SC_PLAYER_ENTRY_UPDATE_NOTIFICATION = 1501,
        /// <summary>
        /// 删除一个玩家
        /// </summary>
        MTID_SC_PLAYER_ENTRY_DELETE_NOTIFICATION = 1502,
        /// <summary>
        /// 增加一个围棋室
        /// </summary>
        MTID_SC_ROOM_ENTRY_ADD_NOTIFICATION = 1503,
        /// <summary>
        /// 围棋更新通知
        /// </summary>
        MTID_SC_ROOM_ENTRY_UPDATE_NOTIFICATION = 1504,
        /// <summary>
        /// 删除一个围棋室通知
        /// </summary>
        MTID_SC_ROOM_ENTRY_DELETE_NOTIFICATION = 1505,
        /// <summary>
        /// 通知玩家进入房间
        /// </summary>
        MTID_SC_ENTER_ROOM_NOTIFICATION = 1506,
        /// <summary>
        /// 通知玩家离开房间
        /// </summary>
        MTID_SC_EXIT_ROOM_NOTIFICATION = 1507,
        /// <summary>
        /// 房间中玩家掉线
        /// </summary>
        MTID_SC_ROOM_PLAYER_OFFLINE_NOTIFICATION = 1508,
        /// <summary>
        /// 房间中玩家重新上线
        /// </summary>
        MTID_SC_ROOM_PLAYER_ONLINE_NOTIFICATION = 1509,
        /// <summary>
        /// 客户端参数通知
        /// </summary>
        MTID_SC_CLIENT_CONFIG_PARA_NOTIFICATION = 1510,
        /// <summary>
        /// 通知观战者用户对局限时声音开关
        /// </summary>
        MTID_SC_AUDIO_CONTROL_NOTIFICATION = 1550,
        /// <summary>
        /// 登陆服务器
        /// </summary>
        MTID_CS_ENTER_SERVER = 4000,
        /// <summary>
        /// Replies are not at a fixed offset from their requests. Here the reply is the request + 5
        /// (4000 → 4005), elsewhere it is + 1 (4110 → 4111, 7197 → 7198), and in the friend list
        /// the reply 12003 is lower than its request 12004. Pair requests and replies by name,
        /// never by arithmetic.
        /// </summary>
        MTID_SC_ENTER_SERVER = 4005,
        /// <summary>
        /// 离开服务器
        /// </summary>
        MTID_CS_EXIT_SERVER = 4020,
        MTID_SC_EXIT_SERVER = 4025,
        /// <summary>
        /// 获取房间列表
        /// </summary>
        MTID_CS_GET_ROOM_LIST = 4040,
        MTID_SC_GET_ROOM_LIST = 4045,
        /// <summary>
        /// 获取玩家列表
        /// </summary>
        MTID_SC_GET_PLAYER_LIST = 4065,
        /// <summary>
        /// 踢人请求
        /// </summary>
        MTID_CS_KICK_PLAYER = 4100,
        MTID_SC_KICK_PLAYER = 4105,
        /// <summary>
        /// 与服务器共享内存相关
        /// </summary>
        MTID_CS_SERVER_MEMORY_INFO = 4110,
        MTID_SC_SERVER_MEMORY_INFO = 4111,
        /// <summary>
        /// 转化黑名单白名单
        /// </summary>
        MTID_CS_EXCHANGE_BLACK_WHITE = 4115,
        MTID_SC_EXCHANGE_BLACK_WHITE = 4116,
        /// <summary>
        /// 服务器转给平行服务器的，陪同消息。请求类型定义为0
        /// </summary>
        MTID_SC_MIRROR_PLAYER_LIST = 4202,
        MTID_SC_MIRROR_ROOM_LIST = 4204,
        /// <summary>
        /// 组织结构列表
        /// </summary>
        MTID_SC_ORG_USERS = 4301,
        /// <summary>
        /// 创建房间
        /// </summary>
        MTID_CS_CREATE_ROOM = 5000,
        MTID_SC_CREATE_ROOM = 5005,
        /// <summary>
        /// 申请对局
        /// </summary>
        MTID_CS_INVITE_PLAYER = 5020,
        MTID_SC_INVITE_PLAYER_CONFIRM = 5025,
        MTID_CS_INVITE_PLAYER_ANSWER = 5026,
        MTID_SC_INVITE_PLAYER = 5027,
        /// <summary>
        /// 自动邀请
        /// </summary>
        MTID_CS_AUTO_INVITE = 5040,
        MTID_CS_AUTO_INVITE_CANCEL = 5041,
        MTID_SC_AUTO_INVITE = 5042,
        /// <summary>
        /// 申请入室
        /// </summary>
        MTID_CS_ENTER_ROOM = 5060,
        MTID_SC_ENTER_ROOM = 5065,
        /// <summary>
        /// 退出房间
        /// </summary>
        MTID_CS_EXIT_ROOM = 5080,
        MTID_SC_EXIT_ROOM = 5085,
        /// <summary>
        /// 踢房间中的玩家
        /// </summary>
        MTID_CS_KICK_ROOM_PLAYER = 5100,
        MTID_SC_KICK_ROOM_PLAYER = 5105,
        /// <summary>
        /// 创建对局，开始下棋
        /// </summary>
        MTID_CS_CREATE_GAME = 5120,
        MTID_SC_CREATE_GAME_CONFIRM = 5121,
        MTID_CS_CREATE_GAME_ANSWER = 5122,
        MTID_SC_CREATE_GAME = 5123,
        MTID_SC_CREATE_GAME_OTHER = 5124,
        MTID_CS_CREATE_GAME_ALTER = 5125,
        /// <summary>
        /// 对局数据
        /// </summary>
        MTID_SC_GAME_DATA = 5145,
        /// <summary>
        /// 对局数值-落子
        /// </summary>
        MTID_SC_GAME_DATA_SET_PIECE = 5147,
        /// <summary>
        /// 对局数值-评述
        /// </summary>
        MTID_SC_GAME_DATA_COMMENT = 5149,
        /// <summary>
        /// 对局数值-参考点
        /// </summary>
        MTID_SC_GAME_DATA_REFERENCE_POINT = 5151,
        /// <summary>
        /// 对局数值-提死子
        /// </summary>
        MTID_SC_GAME_DATA_CLEAR_DEAD = 5157,
        /// <summary>
        /// 进入房间玩家列表
        /// </summary>
        MTID_SC_ENTER_ROOM_PLAYER_LIST = 5165,
        /// <summary>
        /// 继续游戏
        /// </summary>
        MTID_SC_RESUME_GAME_CONFIRM = 5185,
        MTID_CS_RESUME_GAME_ANSWER = 5186,
        /// <summary>
        /// 创建直播房
        /// </summary>
        MTID_CS_CREATE_LIVE_ROOM = 5200,
        /// <summary>
        /// 创建赛场房
        /// </summary>
        MTID_CS_CREATE_MATCH_ROOM = 5220,
        /// <summary>
        /// 为赛场、直播房间，创建新的对局，即直播者下一局、赛场的下一轮
        /// </summary>
        MTID_CS_LIVE_ROOM_NEW_GAME = 5221,
        /// <summary>
        /// 创建讲解房
        /// </summary>
        MTID_CS_CREATE_EXPLAIN_ROOM = 5230,
        /// <summary>
        /// 上传讲解数据
        /// </summary>
        MTID_CS_UPLOAD_EXPLAIN_DATA = 5260,
        MTID_SC_UPLOAD_EXPLAIN_DATA = 5265,
        /// <summary>
        /// 讲解室变视频播放室
        /// </summary>
        MTID_CS_MODIFY_LIVE_ROOM = 5270,
        /// <summary>
        /// 自动计算黑胜2子
        /// </summary>
        MTID_CS_COUNT_AUTO23 = 5271,
        MTID_SC_COUNT_AUTO23 = 5272,
        MTID_CS_REQUEST_AUTO23_RESULT = 5273,
        MTID_SC_AUTO23_RESULT = 5273,
        MTID_CS_SPECIFY_ROOM_ENTRY = 5274,	// 指定某个房间，以便下次进入大厅时自动进入该房间
        MTID_SC_SPECIFY_ROOM_ENTRY = 5275,	// 反馈(并非应答)
        /// <summary>
        /// 下子
        /// </summary>
        MTID_CS_SET_PIECE = 7000,
        MTID_SC_SET_SEQUENCEPIECE_OTHER = 7003,
        MTID_SC_SET_PIECE = 7005,
        MTID_SC_SET_PIECE_OTHER = 7006,
        MTID_CS_SET_SEQUENCEPIECE_FIRSTSTEP = 7007,
        MTID_SC_SET_SEQUENCEPIECE_FIRSTSTEP = 7008,
        MTID_SC_SET_SEQUENCEPIECE_FIRSTSTEP_OTHER = 7009,
        MTID_CS_SET_SEQUENCEPIECE_SECONDSTEP = 7010,
        MTID_SC_SET_SEQUENCEPIECE_SECONDSTEP = 7011,
        MTID_SC_SET_SEQUENCEPIECE_SECONDSTEP_OTHER = 7012,
        /// <summary>
        /// 悔棋
        /// </summary>
        MTID_CS_UNDO_SET_PIECE = 7020,
        MTID_SC_UNDO_SET_PIECE_CONFIRM = 7021,
        MTID_CS_UNDO_SET_PIECE_ANSWER = 7022,
        MTID_SC_UNDO_SET_PIECE = 7025,
        MTID_SC_UNDO_SET_PIECE_OTHER = 7026,
        /// <summary>
        /// 弃权
        /// </summary>
        MTID_CS_SKIP_SET_PIECE = 7040,
        MTID_SC_SKIP_SET_PIECE = 7045,
        MTID_SC_SKIP_SET_PIECE_OTHER = 7046,
        /// <summary>
        /// 申请终局
        /// </summary>
        MTID_CS_CALCULATE = 7080,
        MTID_SC_CALCULATE_CONFIRM1 = 7081,
        MTID_CS_CALCULATE_ANSWER1A = 7082,
        MTID_CS_CALCULATE_ANSWER1B = 7083,
        MTID_SC_CALCULATE_CONFIRM2 = 7084,
        MTID_CS_CALCULATE_ANSWER2 = 7085,
        MTID_SC_CALCULATE = 7086,
        MTID_SC_CALCULATE_OTHER = 7087,
        /// <summary>
        /// 强制终局（服务器发给发起点击认输者的消息）
        /// </summary>
        MTID_CS_FORCE_CALCULATE = 7088,
        /// <summary>
        /// 直接中盘认输
        /// </summary>
        MTID_CS_GIVE_UP = 7100,
        MTID_SC_GIVE_UP = 7105,
        MTID_SC_GIVE_UP_OTHER = 7106,
        /// <summary>
        /// 和棋
        /// </summary>
        MTID_CS_DRAW = 7120,
        MTID_SC_DRAW_CONFIRM = 7121,
        MTID_CS_DRAW_ANSWER = 7122,
        MTID_SC_DRAW = 7125,
        MTID_SC_DRAW_OTHER = 7126,
        /// <summary>
        /// 为讲解设置轮到谁下(只有直播后台能调)
        /// </summary>
        MTID_SC_NEXT_MOVE = 7145,
        MTID_SC_NEXT_MOVE_OTHER = 7146,
        /// <summary>
        /// 通知玩家读秒减少一秒
        /// </summary>
        MTID_SC_COUNT_DOWN_REDUCE = 7160,
        /// <summary>
        /// 直播设置结果
        /// </summary>
        MTID_CS_SET_LIVE_RESULT = 7180,
        MTID_SC_SET_LIVE_RESULT = 7185,
        MTID_SC_SET_LIVE_RESULT_OTHER = 7186,
        /// <summary>
        /// 对局结果设置
        /// </summary>
        MTID_SC_SET_RESULT = 7185,			// 同SC_SET_LIVE_RESULT
        MTID_SC_SET_RESULT_OTHER = 7186,	// 同SC_SET_LIVE_RESULT_OTHER
        /// <summary>
        /// 裁判通知玩家超时
        /// </summary>
        MTID_CS_OVERTIME = 7187,
        /// <summary>
        /// 请求提死子
        /// </summary>
        MTID_CS_CLEARDEAD = 7188,	// 请求提死子
        MTID_SC_CLEARDEAD_CONFIRM = 7189,
        MTID_CS_CLEARDEAD_ANSWER = 7190,
        MTID_SC_CLEARDEAD_ANSWER = 7191,
        MTID_CS_CLEARDEAD_CLEARSTONE = 7192,	// 提子确认
        MTID_SC_CLEARDEAD_CLEARSTONE = 7193,
        MTID_CS_CLEARDEAD_RESUME_GAME = 7194,	// 弃权，继续对局
        MTID_SC_CLEARDEAD_RESUME_GAME = 7195,
        MTID_SC_CLEARDEAD_CLEARSTONE_OTHER = 7196,
        /// <summary>
        /// 在线校正时间
        /// </summary>
        MTID_CS_SYNC_GAME_TIME = 7197,
        MTID_SC_SYNC_GAME_TIME = 7198,
        /// <summary>
        /// 与服务器端确定下棋速度是否太块
        /// </summary>
        MTID_SC_CHECK_CLIENT_SPEED = 7200,
        MTID_CS_CHECK_CLIENT_SPEED = 7201,
        MTID_SC_CLIENT_SPEED = 7202,
        /// <summary>
        /// 定式落子(仅手机版本使用，PC版不使用)
        /// </summary>
        MTID_CS_SET_SEQUENCE = 7301,
        MTID_SC_SET_SEQUENCE = 7302,
        /// <summary>
        /// 服务器内部通知消息
        /// </summary>
        MTID_SS_INSERT_CURRENT_GAME = 7400,
        MTID_SS_DELETE_CURRENT_GAME = 7401,
        /// <summary>
        /// 刷新棋盘状态
        /// </summary>
        MTID_CS_REFRESH_BOARD = 7500,
        MTID_CS_LIVE_REFRESH_BOARD = 7501,
        /// <summary>
        /// 增加评述
        /// </summary>
        MTID_CS_ADD_COMMENT = 8000,
        MTID_SC_ADD_COMMENT = 8005,
        MTID_SC_ADD_COMMENT_OTHER = 8006,
        /// <summary>
        /// 切换对局轮次
        /// </summary>
        MTID_CS_GOTO_ROUND = 8040,
        MTID_SC_GOTO_ROUND = 8045,
        MTID_SC_GOTO_ROUND_OTHER = 8046,
        /// <summary>
        /// 直播分析室开启复盘状态
        /// </summary>
        MTID_CS_START_REPLAY = 8060,
        MTID_SC_START_REPLAY = 8065,
        /// <summary>
        /// 直播分析室结束复盘状态
        /// </summary>
        MTID_CS_END_REPLAY = 8080,
        MTID_SC_END_REPLAY = 8085,
        /// <summary>
        /// 开启试下状态
        /// </summary>
        MTID_CS_START_TRYING = 8100,
        MTID_SC_START_TRYING = 8105,
        /// <summary>
        /// 重新开始试下状态
        /// </summary>
        MTID_CS_RESTART_TRYING = 8120,
        MTID_SC_RESTART_TRYING = 8125,
        /// <summary>
        /// 结束试下状态
        /// </summary>
        MTID_CS_END_TRYING = 8140,
        MTID_SC_END_TRYING = 8145,
        /// <summary>
        /// 添加标记
        /// </summary>
        MTID_CS_ADD_REF_POINT = 8160,
        MTID_SC_ADD_REF_POINT = 8165,
        MTID_SC_ADD_REF_POINT_OTHER = 8166,
        /// <summary>
        /// 添加标记序号（手机使用，PC版不使用）
        /// </summary>
        MTID_SC_ADD_REF_SEQUENCE = 8170,
        /// <summary>
        /// 添加试下(增加一个变化图)
        /// </summary>
        MTID_CS_ADD_REF_BRANCH = 8180,
        MTID_SC_ADD_REF_BRANCH = 8185,
        /// <summary>
        /// 删除试下，(减少一个变化图)
        /// </summary>
        MTID_CS_DEL_REF_BRANCH = 8200,
        MTID_SC_DEL_REF_BRANCH = 8205,

        /// <summary>
        /// 设置主持人
        /// </summary>
        MTID_CS_SET_OPERATOR = 8220,
        MTID_SC_SET_OPERATOR = 8225,

        /// <summary>
        /// 申请发言
        /// </summary>
        MTID_CS_SET_SPEAKSTATE = 8226,
        MTID_SC_NOTIFY_SPEAKSTATE = 8227,
        /// <summary>
        /// 打开实时语音
        /// </summary>
        MTID_CS_REALVOICEMODE_SET_OPENSTATE = 8300,
        MTID_SC_REALVOICEMODE_SET_OPENSTATE = 8301,
        MTID_SC_REALVOICEMODE_NOTIFY_OPENSTATE = 8302,
        /// <summary>
        /// 设置讲解状态
        /// </summary>
        MTID_CS_REALVOICEMODE_SET_EXPLAINSTATE = 8303,
        MTID_SC_REALVOICEMODE_SET_EXPLAINSTATE = 8304,
        MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINSTATE = 8305,
        /// <summary>
        /// 为实时语音讲解下子
        /// </summary>
        MTID_CS_REALVOICEMODE_SET_PIECE = 8306,
        MTID_SC_REALVOICEMODE_SET_PIECE = 8307,
        MTID_SC_REALVOICEMODE_NOTIFY_SETPIECE = 8308,
        /// <summary>
        /// 增加实时语音模式下标记
        /// </summary>
        MTID_CS_REALVOICEMODE_ADD_REF_POINT = 8309,
        MTID_SC_REALVOICEMODE_ADD_REF_POINT = 8310,
        MTID_SC_REALVOICEMODE_NOTIFY_ADDREFPOINT = 8311,
        /// <summary>
        /// 实时语音讲解中请求切换对局轮次
        /// </summary>
        MTID_CS_REALVOICEMODE_EXPLAINING_GOTO_ROUND = 8312,
        MTID_SC_REALVOICEMODE_EXPLAINING_GOTO_ROUND = 8313,
        MTID_SC_REALVOICEMODE_NOTIFY_EXPLAINING_GOTOROUND = 8314,
        /// <summary>
        /// 实时语音未讲解中请求切换对局轮次
        /// </summary>
        MTID_CS_REALVOICEMODE_NOTEXPLAIN_GOTO_ROUND = 8315,
        MTID_SC_REALVOICEMODE_NOTEXPLAIN_GOTO_ROUND = 8316,
        MTID_SC_REALVOICEMODE_NOTIFY_NOTEXPLAIN_GOTOROUND = 8317,
        /// <summary>
        /// 实时语音讲解下子
        /// </summary>
        MTID_SC_REALVOICEMODE_GAMEDATA_EXPLIAN_SET_PIECE = 8318,

        /// <summary>
        /// 增加实时语音模式下标记
        /// </summary>
        MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_REFERENCE_POINT = 8319,

        /// <summary>
        /// 实时语音讲解盘面状态信息(用于观战观看当前讲解信息)
        /// </summary>
        MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_STATUS_DATA = 8320,

        /// <summary>
        /// 实时语音对弈模式下性能，服务器通知棋谱变化图
        /// </summary>
        MTID_SC_REALVOICEMODE_GAMEDATA_EXPLAIN_CHESSBOOK = 8321,

        /// <summary>
        /// 客户端配置信息请求
        /// </summary>
        MTID_CS_GETCONFIG = 12301,
        /// <summary>
        /// 客户端配置信息返回
        /// </summary>
        MTID_SC_GETCONFIG = 12302,

        /// <summary>
        /// 握手特定的块钟曲线时间点
        /// </summary>
        MTID_CS_CURVETIMESREQ = 12313,
        /// <summary>
        /// 12313 and 12314 sit above 12303 here. Members are not in numeric order
        /// (MTID_CS_KEEPALIVE_MSG = 100 is near the end), and a duplicate value compiles silently.
        /// Check any new ID against the whole enum, not just its neighbours.
        /// </summary>
        MTID_SC_CURVETIMESREQ = 12314,

        /// <summary>
        /// 获取胜率曲线请求
        /// </summary>
        MTID_CS_WINRATE = 12303,
        /// <summary>
        /// 获取胜率曲线返回
        /// </summary>
        MTID_SC_WINRATE = 12304,

        /// <summary>
        /// 获取推荐点返回，和胜率曲线共用
        /// </summary>
        MTID_CS_RECOMMEND = 12305,
        MTID_SC_RECOMMEND = 12306,

        /// <summary>
        /// 获取整盘计算推荐点请求
        /// </summary>
        MTID_CS_RECOMMENDPOS = 12309,
        /// <summary>
        /// 获取整盘计算推荐点响应
        /// </summary>
        MTID_SC_RECOMMENDPOS = 12310,

        /// <summary>
        /// 菜单请求
        /// </summary>
        MTID_CS_MENU = 12311,
        /// <summary>
        /// 菜单响应
        /// </summary>
        MTID_SC_MENU = 12312,
        /// <summary>
        /// 手机版本配置请求
        /// </summary>
        MTID_CS_MENUMOBILE = 12315,
        /// <summary>
        /// 手机版本配置响应
        /// </summary>
        MTID_SC_MENUMOBILE = 12316,

        /// <summary>
        /// 任务相关的配置
        /// </summary>
        MTID_CS_TASKCONFIG = 12325,
        MTID_SC_TASKCONFIG = 12326,

        /// <summary>
        /// 获取围棋粉积分请求
        /// </summary>
        MTID_CS_FETCHSCORE = 12327,
        MTID_SC_FETCHSCORE = 12328,
        /// <summary>
        /// 积分礼品兑换围币
        /// </summary>
        MTID_CS_JIFEN_EXCHANGE = 12321,
        MTID_SC_JIFEN_EXCHANGE = 12322,
        /// <summary>
        /// 积分信息查询
        /// </summary>
        MTID_CS_JIFEN_QUERY = 12323,
        MTID_SC_JIFEN_QUERY = 12324,
        /// <summary>
        /// 曲线结果记录 
        /// </summary>
        MTID_CS_CURVERECORD = 12329,
        MTID_SC_CURVERECORD = 12330,
        /// <summary>
        /// 查询截棋围墙汇总
        /// </summary>
        MTID_CS_QUERYJIEYISUMMARY = 12337,
        MTID_SC_QUERYJIEYISUMMARY = 12338,

        /// <summary>
        /// 分享棋谱到微信
        /// </summary>
        MTID_CS_GOSHAREREQ = 12331,
        MTID_SC_GOSHAREREQ = 12332,

        /// <summary>
        /// 截棋红点
        /// </summary>
        MTID_CS_CHECK_JUEYI_REDPOINTS = 12333,
        MTID_SC_CHECK_JUEYI_REDPOINTS = 12334,

        /// <summary>
        /// 金币充值邀请码
        /// </summary>
        MTID_CS_FULLINVITERREQ = 12335,
        MTID_SC_FULLINVITERREQ = 12336,

        /// <summary>
        /// 发送红包
        /// </summary>
        MTID_CS_SEND_RED_PACKET_REQUEST = 20110,
        MTID_SC_SEND_RED_PACKET_RESPOND = 20111,
        /// <summary>
        /// Numerically this belongs with the 2666x mobile betting IDs, not the 20110–20118
        /// red-packet block it is listed in.
        /// </summary>
        MTID_CS_MOBILE_SEND_RED_PACKET_REQUEST = 26668, //手机端现金红包
        /// <summary>
        /// 20118 comes after 20111 in the list. The numbers between them go to the snatch and
        /// water-bill messages below.
        /// </summary>
        MTID_SC_POST_RED_PACKET = 20118,
        /// <summary>
        /// 第一次抢红包
        /// </summary>
        MTID_CS_SNATCH_RED_PACKET_FIRST_REQUEST = 20112,
        MTID_SC_SNATCH_RED_PACKET_FIRST_RESPOND = 20113,
        /// <summary>
        /// 第二次抢红包
        /// </summary>
        MTID_CS_SNATCH_RED_PACKET_SECOND_REQUEST = 20114,
        MTID_SC_SNATCH_RED_PACKET_SECOND_RESPOND = 20115,
        /// <summary>
        /// 查看抢红包流水
        /// </summary>
        MTID_CS_REQUEST_RED_PACKET_WATER_BILL = 20116,
        MTID_SC_RESPONSE_RED_PACKET_WATER_BILL = 20117,
        /// <summary>
        /// 红包红币奖励
        /// </summary>
        MTID_CS_REQ_REDPACKET_HUBI_SEG_CONFIG = 20123,
        MTID_SC_REQ_REDPACKET_HUBI_SEG_CONFIG = 20124,

        /// <summary>
        /// 系统公告
        /// </summary>
        MTID_SC_GENERALNOTICE = 18019,

        /// <summary>
        /// 创建直播间请求
        /// </summary>
        MTID_LR_CREATE_LIVEROOM = 20028,
        /// <summary>
        /// 创建赛场间请求
        /// </summary>
        MTID_LR_CREATE_MATCHROOM = 20029,
        /// <summary>
        /// 创建讲解间请求
        /// </summary>
        MTID_LR_CREATE_TEACHROOM = 20030,
        /// <summary>
        /// 创建接力讲解间请求
        /// </summary>
        MTID_RL_CREATE_RELAYROOM = 20031,
        /// <summary>
        /// 创建接力讲解间请求
        /// </summary>
        MTID_LR_CREATE_RELAYGAME = 20032,
        /// <summary>
        /// 创建直播间ResearchLive请求 
        /// </summary>
        MTID_LR_INVITE_CREATE_ROOM = 20033,
        MTID_RL_INVITE_CREATE_ROOM = 20034, //27-2-18指导棋会议讨论
        MTID_RL_SET_PIECE = 20035,
        MTID_RL_SKIP_SET_PIECE = 20036,

        /// <summary>
        /// 保持连接消息体
        /// </summary>
        MTID_CS_KEEPALIVE_MSG = 100,

        /// <summary>
        /// (手机)消息服务器登陆
        /// </summary>
        MTID_CS_LOGIN_MESSAGE_SERVER = 26000,
        MTID_SC_LOGIN_MESSAGE_SERVER = 26001,
        /// <summary>
        /// 退出消息服务器
        /// </summary>
        MTID_CS_LOGOUT_MESSAGE_SERVER = 26002,
        /// <summary>
        /// 进入消息房间
        /// </summary>
        MTID_CS_ENTER_MESSAGE_ROOM = 26003,
        /// <summary>
        /// 退出消息房间
        /// </summary>
        MTID_CS_LEAVE_MESSAGE_ROOM = 26004,
        /// <summary>
        /// 向消息服务器发送广播聊天
        /// </summary>
        MTID_CS_SEND_CHAT_TO_MESSAGE = 26005,
        /// <summary>
        /// 广播聊天
        /// </summary>
        MTID_SC_BROADCAST_CHATMESSAGE = 26006,
        /// <summary>
        /// 向消息服务器发送广播参考图
        /// </summary>
        MTID_CS_SEND_REF_BRANCH_TO_MESSAGE = 26007,
        /// <summary>
        /// 广播参考图
        /// </summary>
        MTID_SC_BROADCAST_REF_BRANCH = 26008,
        /// <summary>
        /// 应答消息体
        /// </summary>
        MTID_SC_SEND_DATA_RESPOND = 26009,

        /// <summary>
        /// GM工具禁言请求
        /// </summary>
        MTID_CS_GM_PUNISH_JINYAN = 26010,
        /// <summary>
        /// GM工具禁言应答
        /// </summary>
        MTID_SC_GM_PUNISH_JINYAN_TIREN_RESPOND = 26011,
        /// <summary>
        /// GM工具广播禁言请求
        /// </summary>
        MTID_CS_GM_PUNISH_BROADCAST_REQUEST = 26012,
        /// <summary>
        /// GM工具广播禁言应答
        /// </summary>
        MTID_SC_GM_PUNISH_BROADCAST_RESPOND = 26013,

        /// <summary>
        /// 获取所有人数量请求
        /// </summary>
        MTID_CS_GET_ALL_PEOPLE_NUMBER = 26017,
        /// <summary>
        /// 获取所有人数量返回
        /// </summary>
        MTID_SC_GET_ALL_PEOPLE_NUMBER = 26018,

        /// <summary>
        /// 获取房间里人数请求
        /// </summary>
        MTID_CS_GET_ROOMS_PEOPLE_NUMBER = 26019,
        /// <summary>
        /// 获取房间里人数返回
        /// </summary>
        MTID_SC_GET_ROOMS_PEOPLE_NUMBER = 26020,

        /// <summary>
        /// 推送房间里人数返回
        /// </summary>
        MTID_SC_PUSH_ROOMS_PEOPLE_NUMBER = 26021,


        /// <summary>
        /// 手机大厅客户端登录消息，此消息用于手机大厅客户端登录验证
        /// </summary>
        MTID_CS_LOGIN_MOBILE_LOBBY = 25999,

        /// <summary>
        /// 透传client2透过golang转发场消息给android、ios 
        /// </summary>
        MTID_CS_TRANSITSERVER_PACKET = 26600,
        /// <summary>
        /// android、ios 向转发器注册
        /// </summary>
        MTID_CS_REGISTER_TRANSIT_SERVER = 26601,
        /// <summary>
        /// android、ios 向服务端通过转发的通道传递数据
        /// </summary>
        MTID_CS_SELECT_LOBBY_REQUEST = 26602,
        /// <summary>
        /// 转发器自动生成,通知服务端客户端断开
        /// </summary>
        MTID_CS_CLIENT_DISCONNECT_MSG = 26603,
        /// <summary>
        /// 服务端向二进制转发器发送数据
        /// </summary>
        MTID_SC_SEND_TO_TRANSIT_CLIENT = 26604,

        /// <summary>
        /// 手机消息
        /// </summary>
        MTID_CS_MOBILE_BET = 26660,
        MTID_SC_MOBILE_BET = 26661,
        MTID_CS_LOGIN_BEFORE_BET = 26662,
        MTID_SC_LOGIN_BEFORE_BET = 26663,
        MTID_SC_MOBILE_BET_AWARD_EVERYDAY = 26664,
        MIID_CS_MOBILE_BET_FEE_CONFIG = 26667,
        /// <summary>
        /// 我的房间投注信息
        /// </summary>
        MTID_CS_MY_ROOM_BET_INFO = 11032,
        MTID_SC_MY_ROOM_BET_INFO = 11033,
        /// <summary>
        /// 投注结果通知
        /// </summary>
        MTID_SC_BET_RESULT = 11034,
        /// <summary>
        /// 头部投注信息
        /// </summary>
        MTID_CS_BET_SUMMARY2 = 11041,
        MTID_SC_BET_SUMMARY2 = 11042,
        /// <summary>
        /// 段位投注信息
        /// </summary>
        MTID_CS_BET_STAGEDETAIL = 11043,
        MTID_SC_BET_STAGEDETAIL = 11044,
        /// <summary>
        /// 投注概率
        /// </summary>
        MTID_CS_BET_RATIO = 11045,
        MTID_SC_BET_RATIO = 11046,
        /// <summary>
        /// 我的投注
        /// </summary>
        MTID_CS_BET_PERSONALINFO = 11047,
        MTID_SC_BET_PERSONALINFO = 11048,
        /// <summary>
        /// 添加好友系统(2010-12-3号)
        /// </summary>
        /// <summary>
        /// 添加一个新的好友
        /// </summary>
        MTID_CS_ADD_FRIEND = 12000,
        MTID_SC_ADD_FRIEND = 12001,
        /// <summary>
        /// 删除好友
        /// </summary>
        MTID_CS_DELETE_FRIEND = 12002,
        /// <summary>
        /// The delete reply takes 12005, not 12003. 12003 and 12004 belong to the friend list
        /// below, with the reply numbered before the request.
        /// </summary>
        MTID_SC_DELETE_FRIEND = 12005,
        /// <summary>
        /// 好友列表
        /// </summary>
        MTID_CS_FRIEND_LIST = 12004,
        MTID_SC_FRIEND_LIST = 12003,
        /// <summary>
        /// 更新好友信息
        /// </summary>
        MTID_CS_UPDATE_FRIEND = 12006,
        MTID_SC_UPDATE_FRIEND = 12007,
        /// <summary>
        /// 添加一个新的黑名单
        /// </summary>
        MTID_CS_ADD_BLACKLIST = 12010,
        MTID_SC_ADD_BLACKLIST = 12011,
        MTID_CS_DELETE_BLACKLIST = 12012,
        MTID_SC_BLACKLIST_LIST = 12013,
        MTID_CS_BLACKLIST_LIST = 12014
    }
    #endregion
    #region 其它辅助类
    /// <summary>
    /// 落子返回结果枚举
    /// </summary>
    public enum PutStoneResult
    {
        /// <summary>
        /// Only 0 is a successful placement, and it is also the default value. Values 1 to 4 each
        /// name a different reason a placement is refused, so test for PUTSTONE_SUCCESS rather than
        /// for one failure reason.
        /// </summary>
        PUTSTONE_SUCCESS = 0,
        PUTSTONE_INVALID = 1,
        PUTSTONE_OCCUPIED = 2,
        PUTSTONE_AIR = 3,
        PUTSTONE_KO = 4
    };
    /// <summary>
    /// 参考点的类型
    /// </summary>
    public enum ReferencePointType
    {
        /// <summary>
        /// Values 1 to 7 name mark shapes. 8 and 9 are described in their own comments as game
        /// parameters, so a test of value &lt;= RPT_ARROW separates the two groups. An unset field
        /// reads as RPT_NONE.
        /// </summary>
        RPT_NONE = 0,
        RPT_ALPHABET = 1,
        RPT_NUMBER = 2,
        RPT_TRIANGLE = 3,
        RPT_SQUARE = 4,
        RPT_CIRCLE = 5,
        RPT_X = 6,
        RPT_ARROW = 7,
        RPT_SENTE = 8,	// 对局参数：标记(黑先白后)
        RPT_EXPLAIN = 9,	// 对局参数：标记(真实参考点)，不查重
    };
    /// <summary>
    /// 红包显示条目阶段类型
    /// </summary>
    public enum SHOW_ROUND_TYPE
    {
        NO_ROUND = 0,  //显示所有审核成功的红包摘要，不需带第N赛事信息
        ALL_ROUND = 1, //根据次数NID显示该次所有审核成功的红包摘要
        LAST_ROUND = 2 //根据次数NID显示改次位于某阶段（阶段数Round）的审核成功的红包摘要
    }
    /// <summary>
    /// 试下状态枚举
    /// </summary>
    public enum RefBranchAddingStatus
    {
        RBAS_NOT_ADDED = 0,
        RBAS_ADDING = 1,
        RBAS_UNADDING = 1,
        RBAS_ADDED = 2,
    }
    /// <summary>
    /// 房间类型 13.01.05星期六改
    /// </summary>
    public enum RoomType
    {
        /// <summary>
        /// 2 has no name. Casting an int from a message to RoomType never throws, so 2 or any other
        /// unlisted number passes through as an unnamed value; switches need a default branch. An
        /// unset field holds RT_UNKNOWN.
        /// </summary>
        RT_UNKNOWN = 0, // 未知房间类型
        RT_PLAY = 1,
        RT_MATCH = 3,	// 赛场
        RT_LIVE = 4,
        RT_EXPLAIN = 5,
        RT_TOURNAMENT = 6,
        RT_AI = 7,	//人机对战
        RT_LAD = 8,	//梯子对局
        RT_RESEARCH = 9,	//研讨确认（发起人确认邀请）
        RT_CHESSBOOK = 10,	//棋谱室（一直存在的房间）
        RT_REF_BOOK = 11,  // 2014-3-24：参考图室
        RT_LIVE_RESEARCH = 12, //13-10-11明天总结：直播后台与应答者语音棋盘分析
    }
    /// <summary>
    /// 房间浏览类型
    /// </summary>
    public enum RoomViewType
    {
        /// <summary>
        /// Numbered independently of RoomType: live is 6 here and 4 there, and the ladder is 7 here
        /// and 8 there. Map between the two by name; a cast picks the wrong kind.
        /// </summary>
        RVT_UNKNOWN = 0, // 未知房间类型
        RVT_PLAY = 1, //对弈模式
        RVT_WATCH = 2, //观战
        RVT_EXPLAINER = 3, //应答者模式
        RVT_CHESSBOOK = 4, //棋谱模式
        RVT_REPLAY = 5, //复盘模式
        RVT_LIVE = 6, //直播模式
        RVT_LAD = 7, //梯子模式
    };
    /// <summary>
    /// 房间状态
    /// </summary>
    public enum RoomStatus
    {
        /// <summary>
        /// 7 has no name. Values 1 to 5 run in game order from preparation to end, but RS_REPLAY
        /// (6) and RS_PROGRESSING (8) are not later phases. A range test such as status &gt;=
        /// RS_END also matches them.
        /// </summary>
        RS_UNKNOWN = 0, //空状态
        RS_PREPARE = 1, //准备阶段
        RS_LAYOUT = 2, //布局阶段
        RS_MIDGAME = 3, //中盘阶段
        RS_BEFORE_END = 4, //终局阶段
        RS_END = 5, //结束阶段
        RS_REPLAY = 6, //对弈模式
        RS_PROGRESSING = 8, //正进行计算
    }
    /// <summary>
    /// 交谈室房主权限
    /// </summary>
    public enum RoomPlayerRole
    {
        /// <summary>
        /// RPR_NONE is -1, so default(RoomPlayerRole) and any zero-filled field are RPR_VIEWER, not
        /// RPR_NONE. "No role" only holds where RPR_NONE is assigned explicitly.
        /// </summary>
        RPR_NONE = -1, //空状态
        RPR_VIEWER = 0, //观众
        RPR_OWNER = 1, //房主
        RPR_PLAYER = 2, //玩家
        RPR_EXPLAINER = 3, //讲解员
        RPR_OPERATOR = 4, //主持人
    }
    /// <summary>
    /// 房间聊天类型枚举
    /// </summary>
    public enum RoomChatHyperType
    {
        /// <summary>
        /// Not interchangeable with RICHTEXT_HYPELINK_T. The room-number kind is 3 here and 1
        /// there, so casting one enum to the other changes the link kind.
        /// </summary>
        RCHT_NONE = 0,
        RCHT_OTHER_PLAYER = 1,
        RCHT_SYSTEM = 2,
        RCHT_ROOM_NOMBER = 3,
        RCHT_BET = 4,
        RCHT_HELP = 5,
        RCHT_CHESS = 6,
    };
    /// <summary>
    /// 房间退出规则枚举
    /// </summary>
    public enum RoomExitType
    {
        /// <summary>
        /// RET_CAN is 0, so an unset RoomExitType reads as "can exit" rather than as one of the
        /// blocking states.
        /// </summary>
        RET_CAN = 0,
        RET_PLAYING = 1,
        RET_REPLAYING = 2,
    };
    /// <summary>
    /// 文字样式超链结构
    /// 超链中的RichText格式：
    /// eg:(超链式字体类型0x4561-119-740-8-104
    /// 参数1 0x4561{0x07}为超链字符串标示
    /// 参数2 对弈房类型{0x00}，非对弈房类型{0x01}
    /// 参数3 网址长度（无网址时填000）
    /// 参数4 网址{0x07表示无网址}2008-12-17加
    /// 参数5 显示的字符串的长度
    /// 参数6 显示的字符串(去掉中心的字母～后者用~~表示)}
    /// </summary>
    public enum RICHTEXT_HYPELINK_T
    {
        /// <summary>
        /// As with RoomPlayerRole, the -1 member is not the default. An unset field reads as
        /// RICHTEXT_HYPELINK_NONE (0), so UNKNOWN appears only when assigned.
        /// </summary>
        RICHTEXT_HYPELINK_UNKNOWN = -1,
        RICHTEXT_HYPELINK_NONE = 0,
        RICHTEXT_HYPELINK_ROOMNUMBER = 1,
        RICHTEXT_HYPELINK_WEB = 2,
        RICHTEXT_HYPELINK_USERNAME = 3,
        RICHTEXT_HYPELINK_USERID = 4,
        RICHTEXT_HYPELINK_SHOP = 5,
        RICHTEXT_HYPELINK_WEBHELP = 6,
        RICHTEXT_HYPELINK_CHESSCHANGEMAP = 7,
    };
    #endregion
    #endregion
}
