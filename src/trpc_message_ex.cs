using UnityEngine;

/// <summary>
/// A struct, so assignment copies it and changing a copy leaves the original as it was. Its string
/// fields stay null until they are set.
/// </summary>
public struct TUserInfo //AccID
{
    public uint dwUin;
    public int iAccountType;
    public int iClientType;
    public string szOpenID;
    public string szAccessToken;
    public int iResver;

}

//消息ID
public enum TSDKMessageEvnet // TGameMessageID
{
    //旧SOCKET
    //登录事件
    OnTSDKLoginSuccess = 1,       //登录成功响应
    OnTSDKLoginFailed = 2,           //登录失败响应
    OnTSDKGetSelfInfo = 3,          //获取自己所在的游戏服信息
    //进入房间
    OnTSDKUserEnter = 4,          //某用户进入游戏
    OnTSDKUserExit = 5,           //某用户退出游戏
    //开始游戏
    OnTSDKUserReady = 6,            //用户已经准备好游戏
    OnTSDKStartGame = 7,          //某局游戏开始
    OnTSDKEndGame = 8,            //某局游戏结束
    OnTSDKGameMessage = 9,      //游戏消息

    OnTSDKBeanAndDiamond = 10,    //获取用户的豆，钻石信息
    OnTSDKBeanNumberChg = 11,     //用户的欢乐豆修改通知
    OnTSDKRecvFriendList = 12,      //响应好友列表
    OnTSDKRecvFriendQuerySendBeanList = 13, //好友互相送的总数

    OnTSDKRoomSuccess = 14,       //游戏房间进入成功
    OnTSDKRoomSitFailed = 15,     //坐下失败（因为钱不够 或者其它原因,）
    OnTSDKRoomLocked = 16,        //游戏房间已经锁定
    OnTSDKNetworkChg = 17,        //修改用户网络
    OnTSDKMainsvrReconnect = 18,  //重连
    OnTSDKLogoutMainsvr = 19,     //主动退出
    OnTSDKUserOffline = 20,       //用户掉线通知
    OnTSDKUserRelogin = 21,       //用户重登通知
    OnTSDKFetchMyItem = 22,       //获取我的所有宝物
    OnTSDKGoodsBuy = 23,          //商品购买 同时使用CGI
    OnTSDKOpenChest = 24,         //开启宝箱 同时使用CGI
    OnTSDKFitonItem = 25,         //使用宝物 同时使用CGI

    OnTSDKBeanLack = 26,          //豆数不够
    OnTSDKSitFailed = 27,         //购买失败

    /// <summary>
    /// Event numbers skip here and in other places. A new event must still take an unused value, or
    /// two names would alias one event, and existing values must stay fixed so both sides match.
    /// </summary>
    OnTSDKGameOnlineNumber = 30,      //各游戏在线人数查询
    OnTSDKCallPlayer = 31,            //战局提示
    OnTSDKLeaveRoom = 32,             //离开房间返回，必须等收到返回后才能继续玩

    OnTSDKMailNum = 50,        //邮件个数
    OnTSDKMessageInfo = 51,    //邮件信息
    OnTSDKMessageChange = 52,  //邮件改变
    OnTSDKMessageReaded = 53,    //邮件已读
    OnTSDKMessageChangeReq = 54, //邮件修改请求

    OnTSDKIGetStudyProgress = 55,    //吊起服务器上保存在用户手机的信息
    OnTSDKIPushStudyProgress = 56,   //把用户的学习记录存储上去
    OnTSDKFriendMailReaded = 57,     //邮件已读
    OnGameUICMD = 60,             //主程拉起UI界面
    OnGetUpdateURL = 61,          //取游戏更新地址
    OnTSDKPunish = 65,            //惩罚信息

    OnTSDKConnDisconect = 70,      //连接断开通知
    OnTSDKConnSuccess = 71,        //连接成功通知

    OnTSDKEnterPrivateRoom = 80,       //进入密棋房
    OnTSDKQueryDateInfo = 81,       //约会信息
    OnTSDKGenerateDateInfo = 82,       //生成约会棋局信息

    OnTSDKBuyDiamond = 100,      //钻石购买
    OnTSDKCheckUserInfo = 114, //获取用户信息接口

    OnTSDKCGIQueryDiamond = 120,        //钻石查询
    OnTSDKCGIBuyItemByDiamond = 121,    //钻石购买

    OnTSDKCGIJudgeSituation = 130,  //查询当前形式WebAI提示
    OnTSDKAIServerInit = 135,       //AI初始化
    OnTSDKAIPlayerMove = 136,       //Ai执行
    OnTSDKAISetGameInfo = 137,      //Ai更新

    OnTSDKGameMakecurlRule = 149,   //设置棋局规则返回
    OnTSDKGameMakeRule = 150,   //设置规则返回
    OnTSDKOverTime = 151,       //对弈超时
    OnTSDKSynGameStatus = 152,  // 同步对局状态
    OnTSDKForceSynGameStatus = 153, // 强制同步对局状态
    OnTSDKGameErrorCode = 160,

    GetBeanAndDiamond = 200,        //获取用户豆和钻石
    GetPersonInfo = 210,            //获取用户个人资料
    OnTSDKGetPersonInfo = 211,      //获取用户个人资料
    OnTSDKPlyaerUserExit = 212,     //用户退出自己所在的游戏后显示信息

    DownloadCfgIni = 220,      //下载配置文件
    OnTSDKDownLoadCfg = 221,      //下载配置文件返回
    OnTSDKQueryPlayerChess = 245,           //查询棋局列表
    OnTSDKFetchPlayerChess = 246,           //获取某个棋局
    OnTSDKQueryFavoriteChess = 247,           //查询收藏棋局
    OnTSDKAddFavoriteChess = 248,           //收藏棋局
    OnTSDKCancelFavoriteChess = 249,           //取消收藏棋局
    OnTSDKFuPanGetCurChess = 250,           //招降
    OnFuPanDownloadCurChess = 251,           //下载局招降
    OnTSDKCGIQueryPCChessManual = 271,      //查询PC手册
    OnTSDkCGIDownloadPCChessManual = 272,   //下载PC手册
    OnTSDKCGIQeruyChessPlayerInfo = 273,    //查询棋手个人信息
    OnCGIRegisterPlayerInfo = 275,          //注册棋手管理信息
    OnCGICheckRegisterName = 276,           //检查注册名称是否可用
    OnCGICheckAutoRegisterName = 277,       //检查自动生成的名称是否可用
    OnTSDKCGIGetChessHeaderUrl = 285,           //棋手图像URL
    OnTSDKCGIGetPCChessHeaderUrl = 286,           //电脑图像URL
    OnTSDKCGISelectedDan = 287,  //所选段位

    OnTSDKBroadcastList = 290,          //观战列表
    OnTSDKBroadcastData = 291,          //观战请求数据
    OnTSDKNotifyBroadcastData = 292,    //观战数据通知
    OnTSDKBroadcastTalkData = 293,      //观战聊天
    OnTSDKNotifyBroadcastTalkData = 294,    //观战聊天通知
    OnTSDKOnFetchShowInfo = 295,            //主播看台（观赛入口）
    OnTSDKWatchChessSearchData = 296,       //观赛搜索
    OnTSDKRankList = 297,       //好友排行榜列表

    OnloginLodingInfo = 300,     //登录loding界面
    OnloginInfoSuccess = 301,    //登录成功后进行其他项目处理 广告登

    OnChatMsgResponse   = 305, //聊天响应

    OnTSDSendFeedBack = 310, // 投诉建议结果回调
    OnTSDKGetVersion = 320, //版本

    OnTSDKHomePageBroadcastList = 340,      //主页棋盘信息

    OnExceptionAccount = 400,       		//异常帐号处理

    OnNotifyCallPlayer = 405,       //提示返回


    OnQueryFreeLimit = 410,         //查询免费使用次数
    OnTSDKChatFace = 500,
    OnGameOnlineNumberReq = 501,
    OnGameOnlineNumberRsp = 502,
    OnReqOnlineTotalNumber = 503, //请求整个服务器的在线人数
    OnTSDKNetworkPingtime = 550,
    OnClientExe = 560,  //执行网络拼包回包任务

    //讨赏相关
    OnTSDKCGIGivenDonner = 690,      //富豪榜领钻石
    OnTSDKCGIRevDonner = 691,        //领取钻石
    OnTSDKCGIMsgBox = 692,           //修改个性签名
    OnTSDKCGIRevAllDonner = 693,     //一次领取所有钻石



    OnTSDKFetchRelationChain = 701,     //获取关系链
    OnTSDKGiveDonnerPara = 702,         //富豪榜领钻石提示
    OnTSDKRelationRankExtInfo = 703,    //获取额外等级信息

    OnTSDKOnlineListExt = 711,          //新朋友提示列表数据
    OnTSDKFetchDateList = 712,          //查询原约会记录
    //关系链相关：
    OnTSDKOperateFriend = 720,      //（拒绝/赠送/索要）操作朋友
    OnTSDKFetchFriendRequest = 721, //通过请求获取好友列表
    OnTSDKFriendOperateSwitch = 722,     //通过低16位查询所有新朋友
    OnTSDKNotifyFriendMsg = 723,         //新朋友通知栏消息

    //循棋：
    OnTSDKTransToclientMsg = 730,       //直接转发消息
    OnTSDKNotifyTransToClientMsg = 731, //转发通知请求，用于直接转发给CGI处理后的消息通知，需要通过新朋友消息通知到目标用户
	
	OnTSDKQuerySingleMirror = 735,			//查询镜像功能，用于PVP
	
    OnReqNetType = 910, //请求网络连接类型
    RSP_CGI_CallGMJudgeResult = 1000,  //cgi返回聊天审核判断信息
    RSP_CGI_CallGMUncivilizedLanguage = 1001, //cgi返回聊天文明用语信息
    OnTSDKQuicklyGame = 1002, //快速开始游戏


    OnCGIRequest2PlayerInfo	=	1003,		// 用于自建群PVP
    OnLiveRealTimeVoiceEvent=1004,
    OnGameRoomVoiceRoomID=1005, // 第三方界面需要
}





//对应xxx.xml协议文件中的所有CGI返回错误码定义
public enum enmCgiRetErr
{
    /// <summary>
    /// These values mirror the codes in the protocol file, so they must keep those exact numbers
    /// rather than be renumbered.
    /// </summary>
    ECRE_load_conf_failed = 20001,	//加载配置文件失败
    ECRE_query_friends_beans_failed = 20002,	//加载好友总数量失败
    ECRE_query_can_present_beans_failed = 20003,	//检查赠送数量失败
    ECRE_present_beans_failed = 20004,	//赠送欢乐豆失败
    ECRE_present_add_msg_failed = 20005,	//发送赠送欢乐豆邮件失败
    ECRE_fetch_post_msg_info_failed = 20006,	//从邮票获取鲜花应答失败
    ECRE_fetch_post_msg_num_failed = 20007,	//查询鲜花数量应答失败
    ECRE_get_receive_count_friends_beans_failed = 20008,	//查询赠送单个人豆数量失败
    ECRE_express_goods_failed = 20009,	//快递物品失败
    ECRE_msg_has_read = 20010,	//该邮件已读
    ECRE_change_post_msg_failed = 20011,	//修改邮件状态应答失败
    ECRE_del_post_msg_failed = 20012,	//删除邮件应答失败
    ECRE_update_friend_beans_num_failed = 20013,    //更新好友送豆数量失败
    /// <summary>
    /// Numbering jumps from 20013 to 20022.
    /// </summary>
    ECRE_msg_error = 20022, //返回 消息类型错误
    ECRE_get_info_from_account_failed = 20023, //账户系统获取信息失败
    ECRE_get_info_from_cmem_failed = 20024, //会员存储获取信息失败

}

/// <summary>
/// Every scene ID ends in 369. The first block is unique up to 20369, but the later names reuse
/// 16369 to 20369, so each of those numbers carries two names.
/// </summary>
public enum sceneId
{

    Xiuxian19 = 1369,        //不鸣谦让十九路快棋
    SlowXiuxian19 = 5369,
    Xiuxian13 = 3369,          //不鸣谦让十三路快棋
    SlowXiuxian13 = 6369,
    Xiuxian9 = 4369,           //不鸣谦让九路快棋
    SlowXiuxian9 = 7369,
    SlowDuanwei19 = 8369,      //【找人下棋】升降级十九路慢棋
    Duanwei13 = 10369,          //【找人下棋】升降级十三路快棋
    SlowDuanwei13 = 9369,      //【找人下棋】升降级十三路慢棋
    SlowDuanwei9 = 11369,       //【找人下棋】升降级九路慢棋
    Duanwei9 = 12369,           //【找人下棋】升降级九路快棋
    Duanwei = 14369,           //【找人下棋】升降级十九路
    Friend = 13369,           //朋友棋局
    Xiuxian = 15369,

    Duanwei_3 = 16369,                        //找人下棋三路
    Duanwei_4 = 17369,                        //找人下棋四路
    Duanwei_5 = 18369,                        //找人下棋五路
    Duanwei_6 = 19369,                        //找人下棋六路
    Duanwei19 = 20369,
    // 创造场次到达2万
    DuanWei_9_Quick = 16369,
    XiuXian_9_Quick = 17369,
    DuanWei_13_Quick = 18369,
    XiuXian_13_Quick = 19369,
    DuanWei_19_Slow = 20369,

    // 创造场次到达5万
    DuanWei_9_Slow = 21369,
    XiuXian_9_Slow = 22369,
    DuanWei_13_Slow = 23369,
    XiuXian_13_Slow = 24369,

    // 创造场次到达10万
    DuanWei_19_Quick = 25369,



}
public enum TurnSide
{
    /// <summary>
    /// This is zero, so a default or unassigned TurnSide reads as no side.
    /// </summary>
    TS_NONE = 0,//初始值
    TS_LEFT = 1,//表示左边玩家
    TS_RIGHT = 2//表示右边玩家
}

//收藏棋局请求
public struct U2TMsgAddFavoriteChessReq
{
    public ulong ullChessID;
    public int iChessTime;
    /// <summary>
    /// The label length travels beside the string. Nothing here keeps the two in step, so whoever
    /// fills the request sets both.
    /// </summary>
    public int iChessLabelLen;
    public string szChessLabel;
}

//获取棋局请求
public struct U2TMsgFetchPlayerChessReq
{
    public uint dwFetchType;
    /// <summary>
    /// This counts the IDs carried in ChessID. The array stays null until it is assigned, so the
    /// count and the array have to be set together.
    /// </summary>
    public int iChessIDNum;
    public ulong[] ChessID;
}

//查询棋局列表请求
public struct U2TMsgQueryPlayerChessReq
{
    public int iQueryFlag;
    public int iBeginTime;
    public int iEndTime;
    public int iStartIndex;
    public int iStepNum;
    /// <summary>
    /// This is the length of QueryKey, carried separately. Nothing here ties the two together, so
    /// the sender keeps them consistent.
    /// </summary>
    public int iQueryKeyLen;
    public string QueryKey;
}

// AI功能返回值
enum enTransResult
{
    /// <summary>
    /// Success is zero and every failure is negative, counting down from -200. A new result should
    /// continue below -205 so it never meets zero.
    /// </summary>
    enResult_Succ = 0,
    enResult_Para_Error = -200,
    enResult_AIEgine_Error = -201,
    enResult_Trans_Error = -202,
    enResult_Trans_Timeout = -203,
    enResult_Need_Reset_GameInfo = -204,
    enResult_Cannot_Take_Back = -205,
};

//主程返回码，不能超过12,800
enum enGameSOResultID
{
    /// <summary>
    /// 12301 and 12800 only mark the bounds. Real codes go strictly between them, and no code may
    /// exceed 12800.
    /// </summary>
    ERR_GAME_RESULT_ID_BEGIN = 12301,

    ERR_GAME_DonnerMinLimit = 12302,		//不在富豪榜上，不能领取秋秋币
    ERR_GAME_DonnerMaxLimit = 12303,		//当期秋秋币已经领完
    ERR_GAME_RecommendScene = 12304,		//棋局已经成功搜索到，该结果来自于推送的棋局，可以进行观战
    ERR_GAME_CANNOT_GET_ROOMCFG = 12305,      //取房间配置失败，通知大厅停止显示
    ERR_GAME_DonnerCanNotBuy = 12306,//数量不足，无法购买该秋秋币。
    /// <summary>
    /// Sit-down errors start a second block at 12401, and nothing here uses 12307 to 12400.
    /// </summary>
    ERR_GAME_SitDown_Special_Error_1 = 12401,		//道具与场次不匹配
    ERR_GAME_SitDown_Special_Error_2 = 12402,		//购买欢乐豆时欢乐豆数量不足
    ERR_GAME_SitDown_Special_Error_3 = 12403,		//购买道具时钻石数量不足
    ERR_GAME_SitDown_Special_Error_4 = 12404,		//新手礼包已经过了有效期
    ERR_GAME_RESULT_ID_END = 12800,
};
