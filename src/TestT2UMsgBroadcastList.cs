/*
 * Plain managed classes that mirror the shape of a broadcast-list reply, filled with fixed sample
 * data. A list result holds fetch results, each fetch result holds show infos, and each show info
 * holds a config with two players. Values are set only through constructors and field
 * initializers. Nothing in these classes marshals, sends or converts them.
 */
using UnityEngine;

/// <summary>
/// T->U的消息，转播列表
/// 这个结构体用语手动测试协议是否生效
/// </summary>
public class TestT2UMsgBroadcastList
{
    public int iResultID;
    public int iGameID = 369; // 用于客户端检测
    /// <summary>
    /// Matches the two fetch results built below.
    /// </summary>
    public int iShowTypeNum = 2;    //showtype个数
    /// <summary>
    /// Show type 1 has start index 0, 2 infos and total 2. Show type 2 has start index 0, 6 infos
    /// and total 6. In both, the info count equals the array length and the total, so each type
    /// arrives as one complete page. Each TestTShowInfo takes a config, then an online count, then
    /// a status.
    /// </summary>
    public TestTFetchResult[] astFetchResult = new TestTFetchResult[]
    {
        new TestTFetchResult(1, 0, 2, new TestTShowInfo[]
        {
            new TestTShowInfo(new TestTShowConfig(1000, "天下第一", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("王五", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("赵六", 123456, 2, 9, -1, 86)
                }), 10, 2),
            new TestTShowInfo(new TestTShowConfig(1001, "天下第一", 2,
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("王五", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("赵六", 123456, 2, 9, -1, 86)
                }), 3, 11)
        }, 2),
        new TestTFetchResult(2, 0, 6, new TestTShowInfo[]
        {
            new TestTShowInfo(new TestTShowConfig(2000, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 1, 2),
            new TestTShowInfo(new TestTShowConfig(2001, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 0, 1),
            new TestTShowInfo(new TestTShowConfig(2002, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 5, 3),
            new TestTShowInfo(new TestTShowConfig(2003, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 3, 11),
            new TestTShowInfo(new TestTShowConfig(2004, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 1, 12),
            new TestTShowInfo(new TestTShowConfig(2005, "龙门", 2, 
                new TestTPlayerInfo[]
                {
                    new TestTPlayerInfo("张三", 234567, 1, 9, -1, 82),
                    new TestTPlayerInfo("李四", 123456, 2, 9, -1, 86)
                }), 1, 13)
        }, 6)
    };   //获取结果
    /// <summary>
    /// Left at its default of 0.
    /// </summary>
    public int iIsSplitPkg;
}

/// <summary>
/// 获取结果
/// </summary>
public class TestTFetchResult
{
    public int iShowType;
    public int iStartIndex; //本次返回的起始下标
    public int iShowInfoNum;//展示个体的数量
    public TestTShowInfo[] astShowInfo;
    public int iShowInfoTotalNum;

    /// <summary>
    /// Arguments are stored as given. astShowInfo is kept by reference, and nothing checks
    /// iShowInfoNum against its length.
    /// </summary>
    public TestTFetchResult(int iShowType, int iStartIndex, int iShowInfoNum, TestTShowInfo[] astShowInfo,
        int iShowInfoTotalNum)
    {
        this.iShowType = iShowType;
        this.iStartIndex = iStartIndex;
        this.iShowInfoNum = iShowInfoNum;
        this.astShowInfo = astShowInfo;
        this.iShowInfoTotalNum = iShowInfoTotalNum;
    }
}

/// <summary>
/// 展示个体的信息
/// </summary>
public class TestTShowInfo
{
    public TestTShowConfig stShowConfig; //展示配置
    public int iOnline; //展示个体的在线人数
    public int iStatus;//比赛状态0未开始，1进行中

    /// <summary>
    /// Keeps the config by reference. Every sample info builds its own config, so none are shared.
    /// </summary>
    public TestTShowInfo(TestTShowConfig stShowConfig, int iOnline, int iStatus)
    {
        this.stShowConfig = stShowConfig;
        this.iOnline = iOnline;
        this.iStatus = iStatus;
    }
}

/// <summary>
/// 展示的配置
/// </summary>
public class TestTShowConfig
{
    /// <summary>
    /// The sample uses 1000-1001 for show type 1 and 2000-2005 for show type 2.
    /// </summary>
    public int iShowID;         
    /// <summary>
    /// A ready string here, whereas the wire config that AddShowInfo reads carries title bytes plus
    /// a length.
    /// </summary>
    public string szTitle;      
    public int nPlayerNum;      
    /// <summary>
    /// Every sample config sets nPlayerNum to 2 and supplies two players.
    /// </summary>
    public TestTPlayerInfo[] astPlayerInfo;

    public TestTShowConfig(int iShowID, string szTitle, int nPlayerNum, TestTPlayerInfo[] astPlayerInfo)
    {
        this.iShowID = iShowID;
        this.szTitle = szTitle;
        this.nPlayerNum = nPlayerNum;
        this.astPlayerInfo = astPlayerInfo;
    }
}

/// <summary>
/// In the sample players, reserve 1 is 1 or 2, reserve 2 is 9, reserve 3 is -1, and reserve 4 is 82
/// or 86. In AddShowInfo, the same-named wire fields become color, dan, default album ID and
/// country, and a reserve 3 of -1 selects the custom header URL.
/// </summary>
public class TestTPlayerInfo
{
    public string szNick;   //选手昵称
    public uint dwUin;      //选手的uin
    public int iReserve1;   //保留字段
    public int iReserve2;   //保留字段
    public int iReserve3;   //保留字段
    public int iReserve4;   //保留字段

    /// <summary>
    /// Stores every value as given, with no validation.
    /// </summary>
    public TestTPlayerInfo(string szNick, uint dwUin, int iReserve1, int iReserve2, int iReserve3, int iReserve4)
    {
        this.szNick = szNick;
        this.dwUin = dwUin;
        this.iReserve1 = iReserve1;
        this.iReserve2 = iReserve2;
        this.iReserve3 = iReserve3;
        this.iReserve4 = iReserve4;
    }
}
