/*
PlayerDataMgr.cs 玩家座位数据，处理玩家座位的增有删改查的功能，玩家数据处理等功能
PlayerDataVO.cs 玩家数据类，仅用于玩家数据保存
*/
public class PlayerDataVO
{
    /// <summary>
    /// Calling Reset here makes a new instance equal to a cleared one; PlayerDataMgr relies on this
    /// for empty slots and for the blank it returns when a lookup fails.
    /// </summary>
    public PlayerDataVO()
    {
        Reset();
    }
    /// <summary>
    /// Uses -1 for playerId, playerSvrStatus, tableId, seatId and iRelationID, so searches in
    /// PlayerDataMgr skip cleared slots unless -1 is searched for. playerPcUid, globalName,
    /// sureName, avatarId, FaceId, suregrade, country, the promotion, friend and match counters,
    /// szRecent and nCondition are not touched and keep old values across a Reset.
    /// </summary>
    public void Reset()
    {
        //玩家id，是唯一标识，由服务器负责管理
        playerId = -1;
        //玩家uin
        playerUin = 0;
        //当前玩家状态，参考WebSocketProtocol.E_BasePlayerSvrStatus_Online_Ready
        playerSvrStatus = -1;
        //玩家选择的桌号
        tableId = -1;
        //玩家所在的椅子号
        seatId = -1;
        //玩家登录的客户端类型
        clientType = 0;
        //账号类型
        accountType = 0;
        //性别
        gender = 0;
        //玩家所拥有的钻石数
        diamondNum = 0;
        //玩家所拥有的欢乐豆
        happyBeanNum = 0;
        //玩家昵称
        nickName = "";
        //玩家游戏内用户名
        userName = "";
        platNickName = "";
		//玩家头像URL
		headPicUrl = "";
        //玩家客户端状态
        playerClientStatus = PLAYER_STATUS.NotLoginMSDK;

        szNickName = "";
        szSignature = "";

        nGrade = 0;//等级
        nRP = 0;//碁力
        nWin = 0;
        nLose = 0;
        nWinRate = 0;
        nRecent = 0;
        nSelected = 2;		//2表示默认;0:没选择;1:选择了
        nGuide = 0;	        //游戏引导
        iRelationID = -1;

        mark = 0;
        occupation = 0;
    }

    public int playerId;
    public uint playerUin;
    public uint playerPcUid;
    public int playerSvrStatus;
    public int tableId;
    public int seatId;
    public int clientType;
    public int accountType;
    public byte gender;
    public int diamondNum;
    public long happyBeanNum;
    public string nickName;
    public string userName;
	public string globalName;    //昵称对应的globalName 
	public string sureName;
    public string platNickName;
    public int avatarId;
    public int FaceId;
    public string headPicUrl;
    public PLAYER_STATUS playerClientStatus;

    public int mark;
    public int occupation;

    /// <summary>
    /// Set to CC_CN only at construction; Reset leaves it unchanged.
    /// </summary>
    public sellalia.CountryCode country = sellalia.CountryCode.CC_CN;

    //==========================用户信息================
    public string szNickName;      //用户昵称
    public string szSignature;		//用户签名
    public int nGrade;			    //用户等级
	
    public int suregrade;
    public int nRP;		            //碁力
    public int nWin;				//胜的场数
    public int nLose;				//负的场数
    public int promotion_won;		//定段赛胜场数
	public int promotion_lost;		//定段赛负场数
	public int friend_won;         //友谊赛胜场数
	public int friend_lost;        //友谊赛负场数
    public int match_won;          //比赛胜场数
	public int match_lost;         //比赛负场数
    public float nWinRate;              //胜率 
    public short nRecent;               //在棋桌时间
    /// <summary>
    /// Both arrays are allocated once per instance, keep their contents through Reset and are
    /// filled by copying in AddPlayerByViewSeat.
    /// </summary>
    public char[] szRecent = new char[64];	//最近对弈日期
    public byte nSelected;		//是否已选头像
    public byte nGuide;			//《弈客欢乐盘》中为游戏引导，其他为是否需要引导
    public int iRelationID;		//标示，用处暂时空缺
    public short[] nCondition = new short[4];	//头像参数

};

//登录数据类，用于存取登录请求数据包中的相关信息
public class PlayerLoginData
{
    /// <summary>
    /// Starts with uin 0, no save path (null) and PC login.
    /// </summary>
    public PlayerLoginData()
    {
        loginUin = 0;
        fileSavedFile = null;
        loginType = LoginType.LoginByPC;
    }
    //发起请求帐户
    public uint loginUin;
    //登录方式
    public LoginType loginType;
    //文件保存路径
    public string fileSavedFile;
}
