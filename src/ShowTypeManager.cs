/*
 * Loads one XML configuration file into a single shared object whose public fields hold
 * home-screen button flags and positions, match timing values, scene IDs, button labels, shop gift
 * amounts and several string lists. GetInstance hands out one lazily created instance, and Init
 * fills it: it empties the show-type and grade-rule lists, loads the XML, then runs a fixed series
 * of XPath queries, each of which overwrites a field or refills a list. A field whose node is
 * absent keeps its initializer value or whatever an earlier Init set. Any exception stops the
 * remaining sections and is only logged, so a failed load can leave a mix of old and new values.
 * After loading, FindSceneInfoById and FindGradeRuleBySize look entries up by key with linear
 * scans.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Callers read the public fields directly, so anything read before Init completes sees the
/// initializer values below, and a later Init changes values in place on the same shared object.
/// </summary>
public class ShowTypeManager
{
    /// <summary>
    /// Init does not read Countdownnum, BaseTime or RedTime from the XML, so they start at 0.
    /// </summary>
    public int Countdownnum;
    public int BaseTime;
    public int RedTime;
    /// <summary>
    /// These three fields have no initializer and start at 0, unlike the sibling ShowRule and
    /// ShowBtn fields further down that start at 1. Init sets each one only when the XML has the
    /// CountTime element of the same name, so a file without Combat19SlowShowRule, for example,
    /// leaves that field at 0.
    /// </summary>
    public int Combat19SlowShowRule;
    public int Combat19SpecialBtn4ShowRule;
    public int Combat19SpecialBtn4ShowBtn;

    /// <summary>
    /// 功能按钮显示配置
    /// </summary>
    public int MoreChessBtnShowFlag;
    /// <summary>
    /// Like MoreChessBtnShowFlag, these four flags start at 0 and are set from the ShowFlag
    /// attribute of their ShowButton element. The shop, jingcai rank, mail, set, change-grade,
    /// guide, huodong and share flags below start at 1 instead.
    /// </summary>
    public int MoreFriendRankBtnShowFlag;
    public int MoreInfoBtnShowFlag;
    public int MorePaizhaoShuziBtnShowFlag;
    public int MoreFriendBtnShowFlag;




    /// <summary>
    /// Backing field for GetInstance; being static, the one instance it holds is shared by every
    /// caller of GetInstance.
    /// </summary>
    static ShowTypeManager instance=null;
    /// <summary>
    /// Show-type entries keyed by their ShowType integer. AddScene keeps at most one entry per key,
    /// and ClearScene empties the list at the start of each Init, so after a successful load it
    /// mirrors the ShowTypeList section of the file.
    /// </summary>
    public List<ShowTypeInfo> m_ShowTypeList = new List<ShowTypeInfo>();

    /// <summary>
    /// Entries built from PutDownSet/Set19 and PutDownSet/Set13Or9 elements, in document order.
    /// Init clears each list just before reading its section, so a reload replaces the entries
    /// rather than appending to them.
    /// </summary>
    public List<ShowInfo> ShowInfos19 = new List<ShowInfo>();
    public List<ShowInfo> ShowInfos13or9 = new List<ShowInfo>();

    /// <summary>
    /// Uid strings from AIPlayer/AIUid elements in document order; repeated uids are kept as given,
    /// and the list is cleared on each Init that reaches its section.
    /// </summary>
    public List<string> aiPlayerUids = new List<string>();

    /// <summary>
    /// Titles and names come from separate JieshuoFang child elements, Titel and Name. The two
    /// lists are filled independently, so their lengths follow the file and may differ.
    /// </summary>
    public List<string> jieShuoTitles=new List<string>();
    public List<string> jieshuoNames = new List<string>();
    /// <summary>
    /// Format strings with one {0} slot. Each is replaced by the url attribute of the last
    /// PCDefaultHeaderUrl or PCCustomHeaderUrl element found anywhere in the document, and an
    /// element without a url attribute sets it to an empty string.
    /// </summary>
    public string m_PCDefaultHeaderUrl = "http://avatar.example/avatar/headimg/avatar_{0}.gif";
    public string m_PCCustomHeaderUrl = "http://avatar.example/avatar/{0}.jpg";
    /// <summary>
    /// Both delays come from the same ShowInfoRefresh element, from its list and view attributes;
    /// both attributes must be integers or Init stops at that section.
    /// </summary>
    public int m_ListRefreshDelay = 30;
    public int m_ViewRefreshDelay = 30;

    public int m_mainBroadcastListCount = 3; // 首页广播员列表消息条数
    public int m_mainPlayChessListCount = 2;   // 首页观战列表消息条数
    /// <summary>
    /// Init does not read m_mainAllCount. With the defaults it equals the two counts above added
    /// together, 3 + 2 = 5, but a file that changes either count leaves this field at 5.
    /// </summary>
    public int m_mainAllCount = 5;  // 首页上方两个列表最高的可显示数据量

    /// <summary>
    /// Each limit is replaced by the value attribute of the matching DanLimit child (danlimit_3,
    /// danlimit_4, danlimit_5, danlimit_6); only the 4 and 6 limits are logged as they are read.
    /// </summary>
    public int m_3DanLimit = 20;  //3码边高低级交流棋数限制 
    public int m_5DanLimit = 22;  //5码边高低级交流棋数限制 

    public int m_6DanLimit = 23;  //6码边高低级交流棋数限制 
    public int m_4DanLimit = 21;  //4码边高低级交流棋数限制  
    /// <summary>
    /// m_ReadTime, m_readTime13Lu and m_CountDown are read from DanLimit children (readTime,
    /// readTime13Lu, countDown), not from the CountTime section that holds the timings below.
    /// </summary>
    public int m_ReadTime = 20;  //三，四，五，六，三三，四四，五五读秒时间
    public int m_readTime13Lu = 20; //十三路棋的所有读秒时间
    public int m_CountDown = 3;  //三，四，五，六，三三，四四，五五读秒次数

    /// <summary>
    /// Quick-match timings. Each CountdownTime, CountdownCount and BaseTime field is replaced by
    /// the integer value attribute of the CountTime element of the same name, with no unit
    /// conversion. The quick countdown count is shared by all three board sizes.
    /// </summary>
    public int CountdownTime9Quick = 20;//9路1分钟
    public int CountdownTime13Quick = 20;//13路1分钟
    public int CountdownTime19Quick = 30;//19路1分钟
    public int CountdownCountQuick = 3;
    public int BaseTime9Quick = 1;
    public int BaseTime13Quick = 1;
    public int BaseTime19Quick=1;
    /// <summary>
    /// Slow-match timings follow the same rule as the quick ones. Base time and countdown time can
    /// be overridden per board size independently, and CountdownCountSlow is shared by all three
    /// sizes.
    /// </summary>
    public int CountdownTime9Slow = 30;    //9路5分钟
    public int CountdownTime13Slow = 30;    //13路10分钟
    public int CountdownTime19Slow = 30;    //19路20分钟
    public int CountdownTime19Btn3Special = 30;    //19路30分钟btn3
    public int CountdownTime19Btn4Special = 30;    //19路自由时长btn4
    public int CountdownCountSlow = 3;
    /// <summary>
    /// Init has no CountTime entry for CountdownCountBt3Speical or CountdownCountBt4Speical, so
    /// both stay at 3.
    /// </summary>
    public int CountdownCountBt3Speical = 3;
    public int CountdownCountBt4Speical = 3;
    public int BaseTime9Slow = 5;// 创建快棋9路快棋只读5分钟
    public int BaseTime13Slow = 10;// 创建快棋13路快棋只读10分钟
    public int BaseTime19Slow = 20;// 创建快棋19路快棋只读20分钟
    /// <summary>
    /// Init reads this from a CountTime element spelled BaseTime19Speical, so the XML element name
    /// must keep that spelling to be found.
    /// </summary>
    public int BaseTime19Speical = 30;

    /// <summary>
    /// Button labels, each replaced by the value attribute of the CountTime element with the same
    /// name. Labels are copied as text without parsing, so this section cannot throw, but an
    /// element without a value attribute sets its label to an empty string.
    /// </summary>
    public string Combat9QuickLabel = "9路1分钟场";
    public string Combat9SlowLabel = "9路5分钟场";
    public string Combat13QuickLabel = "13路1分钟场";
    public string Combat13SlowLabel = "13路10分钟场";
    public string Combat19QuickLabel = "5分钟场";
    public string Combat19SlowLabel = "协商规则";
    public string Combat19SpecialBtn3Label = "30分钟场";
    public string Combat19SpecialBtn4Label = "19路对弈";
    /// <summary>
    /// ShowRule, ShowBtn and ShowPos values are plain integers read from CountTime elements named
    /// exactly like each field; a non-integer value stops Init at that element.
    /// </summary>
    public int Combat9QuickShowRule = 1;
    public int Combat9SlowShowRule = 1;
    public int Combat13QuickShowRule = 1;
    public int Combat13SlowShowRule = 1;
    public int Combat19QuickShowRule = 1;
    public int Combat19SpecialBtn3ShowRule = 1;


    public int Combat9QuickShowBtn = 1;
    public int Combat9SlowShowBtn = 1;
    public int Combat13QuickShowBtn = 1;
    public int Combat13SlowShowBtn = 1;
    public int Combat19QuickShowBtn = 1;
    public int Combat19SlowShowBtn = 1;
    public int Combat19SpecialBtn3ShowBtn = 1;

    /// <summary>
    /// Positions are whole numbers both here and in the XML, since Init parses them with int.Parse;
    /// a fractional value such as 231.5 makes Init stop at that element.
    /// </summary>
    public int Combat9QuickShowPos = 231;
    public int Combat9SlowShowPos = 93;
    public int Combat13QuickShowPos = -80;
    public int Combat13SlowShowPos = -236;
    public int Combat19QuickShowPos = 111;
    public int Combat19SlowShowPos = -103;
    public int Combat19SpecialBtn3ShowPos = -252;
    public int Combat19SpecialBtn4ShowPos = 263;


    /// <summary>
    /// Scene IDs, each overridable by the value attribute of a same-named element under SceneID
    /// rather than CountTime, so an element placed under the wrong parent is not found and the
    /// default stays.
    /// </summary>
    public int XiuXian_9_Quick = 17369;
    public int XiuXian_9_Slow = 22369;
    public int XiuXian_13_Quick = 19369;
    public int XiuXian_13_Slow = 24369;
    public int DuanWei_9_Quick = 16369;
    public int DuanWei_9_Slow = 21369;
    public int DuanWei_13_Quick = 18369;
    public int DuanWei_13_Slow = 23369;
    public int DuanWei_19_Quick = 25369;
    public int DuanWei_19_Slow = 20369;
    public int Combat19SpecialBtn3 = 26369;
    public int Combat19SpecialBtn4 = 20369;



    /// <summary>
    /// 首页功能按钮背景高度
    /// </summary>
    public int MoreBtnBgHeight = 200;

    /// <summary>
    /// 首页更多按钮-对弈按钮
    /// </summary>
    public Vector3 MoreChessBtnPos = new Vector3(2000, 50, 0);
    /// <summary>
    /// Each home-screen button pairs a show flag, a Vector3 position and a relative X factor. Init
    /// sets all of them from one ShowButton child element, so that element must carry every
    /// attribute Init reads for it: the flag, integer X, Y and Z, and the relative X as a float.
    /// </summary>
    public float ChessBtnRelativePosX = -0.755f;

    /// <summary>
    /// 首页更多按钮-棋城商城按钮
    /// </summary>
    public int MoreShopBtnShowFlag = 1;
    public Vector3 MoreShopBtnPos = new Vector3(-175, 125, 0);
    /// <summary>
    /// A relative X of 1 is the initializer for the shop, jingcai rank, mail, set, change-grade,
    /// guide and huodong buttons; the chess, friend rank, info, paizhao shuzi and friend buttons
    /// start with negative fractions instead.
    /// </summary>
    public float ShopBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-对弈排行
    /// </summary>
    public Vector3 MoreFriendRankBtnPos = new Vector3(-335, 50, 0);
    public float FriendRankBtnRelativePosX = -0.925f;

    /// <summary>
    /// 首页更多按钮-竞猜排行
    /// </summary>
    public int MoreJingCaiRankBtnShowFlag = 1;
    public Vector3 MoreJingCaiRankBtnPos = new Vector3(-464, 50, 0);
    public float JingCaiRankBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-个人信息
    /// </summary>
    public Vector3 MoreInfoBtnPos = new Vector3(2000, 50, 0);
    public float InfoBtnRelativePosX = -0.415f;

    /// <summary>
    /// 首页更多按钮-拍照数子
    /// </summary>
    public Vector3 MorePaizhaoShuziBtnPos = new Vector3(2000, 50, 0);
    public float PaizhaoShuziBtnRelativePosX = -0.585f;

    /// <summary>
    /// 首页更多按钮-邮箱
    /// </summary>
    public int MoreMailBtnShowFlag = 1;
    public Vector3 MoreMailBtnPos = new Vector3(-465, 121, 0);
    public float MailBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-好友
    /// </summary>
    public Vector3 MoreFriendBtnPos = new Vector3(2000, 50, 0);
    /// <summary>
    /// Init reads the FriendBtn element for its flag and X, Y and Z only, so FriendBtnRelativePosX
    /// keeps this initializer whatever the file says.
    /// </summary>
    public float FriendBtnRelativePosX = -0.245f;

    /// <summary>
    /// 首页更多按钮-设置
    /// </summary>
    public int MoreSetBtnShowFlag = 1;
    /// <summary>
    /// The set button is the only one whose initial position has a Z other than 0; Init replaces
    /// all three components when a SetBtn element is present.
    /// </summary>
    public Vector3 MoreSetBtnPos = new Vector3(-77, 125, 3);
    public float SetBtnRelativePosX = 1f;


    /// <summary>
    /// 首页更多按钮-切换段位
    /// </summary>
    public int MoreChangeGradeBtnShowFlag = 1;
    public Vector3 MoreChangeGradeBtnPos = new Vector3(-367, 50, 0);
    public float ChangeGradeBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-帮助
    /// </summary>
    public int MoreGuideBtnShowFlag = 1;
    public Vector3 MoreGuideBtnPos = new Vector3(-368, 125, 0);
    public float GuideBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-活动
    /// </summary>
    public int MoreHuoDongBtnShowFlag = 1;
    /// <summary>
    /// The position field is spelled MoreHuoDonBtnPos, while its flag, relative X and XML element
    /// use HuoDong; code that reads the position must use this spelling.
    /// </summary>
    public Vector3 MoreHuoDonBtnPos = new Vector3(-271, 125, 0);
    public float HuoDongBtnRelativePosX = 1f;

    /// <summary>
    /// 首页更多按钮-分享
    /// </summary>
    public int MoreShareBtnShowFlag = 1;
    /// <summary>
    /// Init reads only MoreShareBtnShowFlag from the MoreShareBtn element, so this position keeps
    /// its initializer and the share button has no relative X field.
    /// </summary>
    public Vector3 MoreShareBtnPos = new Vector3(-206, 125, 0);



    /// <summary>
    /// 首页更多按钮-绝艺
    /// </summary>
    public bool isShowJueyi = true;


    /// <summary>
    /// VIP商城配置
    /// </summary>
    public int SupperVipDailyGiftNum = 10888;
    /// <summary>
    /// Each gift amount is replaced by the value attribute of the ShopConfig element of the same
    /// name, parsed as an int.
    /// </summary>
    public int SupperVipNewComerGiftNum = 38888;
    public int SupperVipFirstOpenGiftNum = 38888;
    public int VipDailyGiftNum = 8888;
    public int VipNewComerGiftNum = 28888;

    /// <summary>
    /// 猜定式
    /// </summary>
    public int GuessFlag = 1;

    /// <summary>
    /// Creates the shared manager on the first call and returns that same object on every later
    /// call. Creating it loads nothing, so Init must still be called before the fields reflect the
    /// XML file.
    /// </summary>
    public static ShowTypeManager GetInstance()
    {
        if( instance==null)
        {
            instance = new ShowTypeManager();
        }
        return instance;
    }

    /// <summary>
    /// Reloads configuration from the XML file at pathText into this object. Sections are read in a
    /// fixed order and each overwrites its fields as it goes, so a failure part-way leaves earlier
    /// sections updated and later ones untouched. Calling Init again refreshes the values: list
    /// fields are cleared, while scalar fields keep their current value when their node is missing
    /// from the new file.
    /// </summary>
    public void Init( string pathText)
    {
        try
        {
            // Empties the show-type and grade-rule lists first, because both sections below only
            // add to them; without this a second Init would keep stale show types and hold every
            // grade rule twice.
            ClearScene();

            // A new document is built on every call, so no XML from an earlier load is carried
            // into this one.
            XmlDocument document = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to.
            document.XmlResolver = null;
            // Load throws if the file is missing or is not well-formed XML; the catch at the end
            // logs it, the two lists cleared above stay empty, and every other field keeps its
            // previous value.
            document.Load( pathText );

            // This query is anchored at Root/ShowTypeList; many later sections use //Name, which
            // matches an element at any depth of the document.
            XmlNodeList nodeList = document.SelectNodes("//Root/ShowTypeList/ShowTypeInfo");
            if( nodeList.Count>0 )
            {
                foreach(XmlNode node in nodeList )
                {
                    // The cast holds because these element-name queries select only elements.
                    XmlElement element = (XmlElement)node;
                    ShowTypeInfo showtypeinfo = new ShowTypeInfo();
                    // showtype and showtypenum must both be integers. An element lacking either
                    // attribute makes int.Parse throw, which ends Init and skips every later
                    // section.
                    showtypeinfo.ShowType = int.Parse(element.GetAttribute("showtype"));
                    showtypeinfo.ShowTypeName = element.GetAttribute("showtypename");
                    showtypeinfo.ShowTypeNum = int.Parse(element.GetAttribute("showtypenum"));
                    // Routed through AddScene so a repeated showtype keeps the first entry: two
                    // ShowTypeInfo elements with showtype 3 leave only the earlier one in
                    // m_ShowTypeList.
                    AddScene(showtypeinfo);

                }
            }

            // PC端默认头像接口
            XmlNodeList PCDefaultHeaderUrlNodeList = document.SelectNodes("//PCDefaultHeaderUrl");
            if (PCDefaultHeaderUrlNodeList.Count > 0)
            {
                // With several PCDefaultHeaderUrl elements, each overwrites the field in turn, so
                // the last one in document order wins; the same holds for every scalar section
                // below.
                foreach (XmlNode node in PCDefaultHeaderUrlNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_PCDefaultHeaderUrl = element.GetAttribute("url");
                }
            }

            // PC端自传头像接口
            XmlNodeList PCCustomHeaderUrlNodeList = document.SelectNodes("//PCCustomHeaderUrl");
            if (PCCustomHeaderUrlNodeList.Count > 0)
            {
                foreach (XmlNode node in PCCustomHeaderUrlNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_PCCustomHeaderUrl = element.GetAttribute("url");
                }
            }

            // 列表刷新间隔
            XmlNodeList ListRefreshDelayNodeList = document.SelectNodes("//ShowInfoRefresh");
            if (ListRefreshDelayNodeList.Count > 0)
            {
                foreach (XmlNode node in ListRefreshDelayNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    // The two attributes are parsed in sequence. With list set to 10 and no view
                    // attribute, m_ListRefreshDelay becomes 10, the view parse throws, and
                    // m_ViewRefreshDelay and every later section keep their old values.
                    m_ListRefreshDelay = int.Parse(element.GetAttribute("list"));
                    m_ViewRefreshDelay = int.Parse(element.GetAttribute("view"));
                }
            }

            // 首页列表消息条数
            XmlNodeList mainBroadcastListCountNodeList = document.SelectNodes("//MainBroadcastListCount");
            if (mainBroadcastListCountNodeList.Count > 0)
            {
                foreach (XmlNode node in mainBroadcastListCountNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    // The two home list counts live on separate elements, MainBroadcastListCount
                    // with a bcount attribute and MainPlayChessListCount with a pcount attribute,
                    // so either can be overridden alone.
                    m_mainBroadcastListCount = int.Parse(element.GetAttribute("bcount"));
                }
            }

            XmlNodeList mainPlayChessListCountNodeList = document.SelectNodes("//MainPlayChessListCount");
            if (mainPlayChessListCountNodeList.Count > 0)
            {
                foreach (XmlNode node in mainPlayChessListCountNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_mainPlayChessListCount = int.Parse(element.GetAttribute("pcount"));
                }
            }

            // 段位升级：段位等级规则
            XmlNodeList rules = document.SelectNodes("//Root/GradeRules/GradeRule");
            // Each GradeRule element becomes one entry with nothing removed, so two rules for
            // boardsize 19 both stay and FindGradeRuleBySize(19) returns the later one.
            if (rules.Count > 0)
            {
                foreach (XmlNode node in rules)
                {
                    XmlElement element = (XmlElement)node;
                    GradeRule rule = new GradeRule();
                    rule.boardsize = int.Parse(element.GetAttribute("boardsize"));
                    // min and max are stored exactly as parsed, in the order the attributes name
                    // them.
                    rule.mingrade = int.Parse(element.GetAttribute("min"));
                    rule.maxgrade = int.Parse(element.GetAttribute("max"));
                    m_GradeRules.Add(rule);
                }
            }

            //更多按钮
            XmlNodeList MoreBtnBgHeightList = document.SelectNodes("//Root/ShowButton/MoreBtnBg");
            if (MoreBtnBgHeightList.Count > 0)
            {
                foreach (XmlNode node in MoreBtnBgHeightList)
                {
                    XmlElement element = (XmlElement)node;
                    // The height attribute is named MoreBtnBgHeight and sits on the MoreBtnBg
                    // element under Root/ShowButton.
                    MoreBtnBgHeight = int.Parse(element.GetAttribute("MoreBtnBgHeight"));
                }
            }

            XmlNodeList ChessBtnList = document.SelectNodes("//Root/ShowButton/ChessBtn");
            if (ChessBtnList.Count > 0)
            {
                foreach (XmlNode node in ChessBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // All five attributes are required here. Vector3 components are public fields,
                    // so assigning x, y and z on this field changes the stored position in place.
                    // The relative X goes through float.Parse, which uses the current culture's
                    // number format.
                    MoreChessBtnShowFlag = int.Parse(element.GetAttribute("MoreChessBtnShowFlag"));
                    MoreChessBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreChessBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreChessBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    ChessBtnRelativePosX = float.Parse(element.GetAttribute("ChessBtnRelativePosX"));
                }
            }

            XmlNodeList ShopBtnList = document.SelectNodes("//Root/ShowButton/ShopBtn");
            if (ShopBtnList.Count > 0)
            {
                foreach (XmlNode node in ShopBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Same five attributes as ChessBtn; a ShopBtn element missing any of them
                    // stops Init after the fields before it have already been changed, for example
                    // the flag set but the position left as it was.
                    MoreShopBtnShowFlag = int.Parse(element.GetAttribute("MoreShopBtnShowFlag"));
                    MoreShopBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreShopBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreShopBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    ShopBtnRelativePosX = float.Parse(element.GetAttribute("ShopBtnRelativePosX"));
                }
            }

            XmlNodeList FriendRankBtnList = document.SelectNodes("//Root/ShowButton/FriendRankBtn");
            if (FriendRankBtnList.Count > 0)
            {
                foreach (XmlNode node in FriendRankBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Friend rank button: flag, integer X, Y, Z and FriendRankBtnRelativePosX, all
                    // required when the element exists.
                    MoreFriendRankBtnShowFlag = int.Parse(element.GetAttribute("MoreFriendRankBtnShowFlag"));
                    MoreFriendRankBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreFriendRankBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreFriendRankBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    FriendRankBtnRelativePosX = float.Parse(element.GetAttribute("FriendRankBtnRelativePosX"));
                }
            }

            XmlNodeList JingCaiRankBtnList = document.SelectNodes("//Root/ShowButton/JingCaiRankBtn");
            if (JingCaiRankBtnList.Count > 0)
            {
                foreach (XmlNode node in JingCaiRankBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Jingcai rank button, read with the same five-attribute pattern; its flag
                    // starts at 1 rather than 0.
                    MoreJingCaiRankBtnShowFlag = int.Parse(element.GetAttribute("MoreJingCaiRankBtnShowFlag"));
                    MoreJingCaiRankBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreJingCaiRankBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreJingCaiRankBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    JingCaiRankBtnRelativePosX = float.Parse(element.GetAttribute("JingCaiRankBtnRelativePosX"));
                }
            }

            XmlNodeList InfoBtnList = document.SelectNodes("//Root/ShowButton/InfoBtn");
            if (InfoBtnList.Count > 0)
            {
                foreach (XmlNode node in InfoBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Info button, same pattern; its flag starts at 0, so without an InfoBtn
                    // element it keeps 0.
                    MoreInfoBtnShowFlag = int.Parse(element.GetAttribute("MoreInfoBtnShowFlag"));
                    MoreInfoBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreInfoBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreInfoBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    InfoBtnRelativePosX = float.Parse(element.GetAttribute("InfoBtnRelativePosX"));
                }
            }

            XmlNodeList PaizhaoShuziBtnList = document.SelectNodes("//Root/ShowButton/PaizhaoShuziBtn");
            if (PaizhaoShuziBtnList.Count > 0)
            {
                foreach (XmlNode node in PaizhaoShuziBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Paizhao shuzi button, same pattern; its flag also starts at 0 until the file
                    // provides one.
                    MorePaizhaoShuziBtnShowFlag = int.Parse(element.GetAttribute("MorePaizhaoShuziBtnShowFlag"));
                    MorePaizhaoShuziBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MorePaizhaoShuziBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MorePaizhaoShuziBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    PaizhaoShuziBtnRelativePosX = float.Parse(element.GetAttribute("PaizhaoShuziBtnRelativePosX"));
                }
            }

            XmlNodeList MailBtnList = document.SelectNodes("//Root/ShowButton/MailBtn");
            if (MailBtnList.Count > 0)
            {
                foreach (XmlNode node in MailBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Mail button, same pattern; the position and relative X stay at their
                    // initializers when no MailBtn element exists.
                    MoreMailBtnShowFlag = int.Parse(element.GetAttribute("MoreMailBtnShowFlag"));
                    MoreMailBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreMailBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreMailBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    MailBtnRelativePosX = float.Parse(element.GetAttribute("MailBtnRelativePosX"));
                }
            }

            XmlNodeList FriendBtnList = document.SelectNodes("//Root/ShowButton/FriendBtn");
            if (FriendBtnList.Count > 0)
            {
                foreach (XmlNode node in FriendBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // FriendBtn is read for its flag and X, Y and Z only; FriendBtnRelativePosX is
                    // not touched.
                    MoreFriendBtnShowFlag = int.Parse(element.GetAttribute("MoreFriendBtnShowFlag"));
                    MoreFriendBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreFriendBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreFriendBtnPos.z = int.Parse(element.GetAttribute("Z"));
                }
            }

            XmlNodeList SetBtnList = document.SelectNodes("//Root/ShowButton/SetBtn");
            if (SetBtnList.Count > 0)
            {
                foreach (XmlNode node in SetBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Set button, same five-attribute pattern; a present SetBtn element replaces
                    // the initial Z of 3 with whatever Z it gives.
                    MoreSetBtnShowFlag = int.Parse(element.GetAttribute("MoreSetBtnShowFlag"));
                    MoreSetBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreSetBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreSetBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    SetBtnRelativePosX = float.Parse(element.GetAttribute("SetBtnRelativePosX"));
                }
            }

            XmlNodeList ChangeGradeBtnList = document.SelectNodes("//Root/ShowButton/ChangeGradeBtn");
            if (ChangeGradeBtnList.Count > 0)
            {
                foreach (XmlNode node in ChangeGradeBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Change-grade button, same five-attribute pattern.
                    MoreChangeGradeBtnShowFlag = int.Parse(element.GetAttribute("MoreChangeGradeBtnShowFlag"));
                    MoreChangeGradeBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreChangeGradeBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreChangeGradeBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    ChangeGradeBtnRelativePosX = float.Parse(element.GetAttribute("ChangeGradeBtnRelativePosX"));
                }
            }

            XmlNodeList MoreShareBtnList = document.SelectNodes("//Root/ShowButton/MoreShareBtn");
            if (MoreShareBtnList.Count > 0)
            {
                foreach (XmlNode node in MoreShareBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // MoreShareBtn is read for its flag only, so MoreShareBtnPos keeps its
                    // initializer.
                    MoreShareBtnShowFlag = int.Parse(element.GetAttribute("MoreShareBtnShowFlag"));
                }
            }

            XmlNodeList GuideBtnList = document.SelectNodes("//Root/ShowButton/GuideBtn");
            if (GuideBtnList.Count > 0)
            {
                foreach (XmlNode node in GuideBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    // Guide button, same five-attribute pattern.
                    MoreGuideBtnShowFlag = int.Parse(element.GetAttribute("MoreGuideBtnShowFlag"));
                    MoreGuideBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreGuideBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreGuideBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    GuideBtnRelativePosX = float.Parse(element.GetAttribute("GuideBtnRelativePosX"));
                }
            }

            XmlNodeList HuoDongBtnList = document.SelectNodes("//Root/ShowButton/HuoDongBtn");
            if (HuoDongBtnList.Count > 0)
            {
                foreach (XmlNode node in HuoDongBtnList)
                {
                    XmlElement element = (XmlElement)node;
                    MoreHuoDongBtnShowFlag = int.Parse(element.GetAttribute("MoreHuoDongBtnShowFlag"));
                    // The XML element is HuoDongBtn but the position field written here is
                    // MoreHuoDonBtnPos.
                    MoreHuoDonBtnPos.x = int.Parse(element.GetAttribute("X"));
                    MoreHuoDonBtnPos.y = int.Parse(element.GetAttribute("Y"));
                    MoreHuoDonBtnPos.z = int.Parse(element.GetAttribute("Z"));
                    HuoDongBtnRelativePosX = float.Parse(element.GetAttribute("HuoDongBtnRelativePosX"));
                }
            }

            //绝艺复盘
            XmlNodeList showJuyifupan = document.SelectNodes("//Root/Juyifupan/showJuyifupan");
            if (showJuyifupan.Count > 0)
            {
                foreach (XmlNode node in showJuyifupan)
                {
                    XmlElement element = (XmlElement)node;
                    // Any integer is accepted for ishow; a non-integer stops Init.
                    int ishow = int.Parse(element.GetAttribute("ishow"));
                    // The flag is the inverse of a plain reading of ishow: ishow 0 makes
                    // isShowJueyi true, and ishow 1 or any other integer makes it false.
                    isShowJueyi = ishow == 0;
                }
            }

            // ShareType is matched anywhere in the document. sharetype must be an integer, while
            // url is copied as text and becomes empty if the attribute is absent; the fields it
            // sets are declared at the end of the class.
            XmlNodeList shareType = document.SelectNodes("//ShareType");
            if (shareType.Count > 0)
            {
                foreach (XmlNode node in shareType)
                {
                    XmlElement element = (XmlElement)node;
                    m_sharetype = int.Parse(element.GetAttribute("sharetype"));
                    m_shareurl = element.GetAttribute("url");
                }
            }

            XmlNodeList danlimit_3NodeList = document.SelectNodes("//DanLimit/danlimit_3");
            if (danlimit_3NodeList.Count > 0)
            {
                foreach (XmlNode node in danlimit_3NodeList)
                {
                    XmlElement element = (XmlElement)node;
                    // Each DanLimit child is optional; when present its value attribute must parse
                    // as an integer.
                    m_3DanLimit = int.Parse(element.GetAttribute("value"));
                }
            }

            XmlNodeList danlimit_4NodeList = document.SelectNodes("//DanLimit/danlimit_4");
            if (danlimit_4NodeList.Count > 0)
            {
                foreach (XmlNode node in danlimit_4NodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_4DanLimit = int.Parse(element.GetAttribute("value"));
                    // Every parsed 4 limit is logged, so with several danlimit_4 elements each
                    // value is logged but only the last one is kept.
                    Log.Info(" m_4DanLimit: " + m_4DanLimit);
                }
            }

            XmlNodeList danlimit_5NodeList = document.SelectNodes("//DanLimit/danlimit_5");
            if (danlimit_5NodeList.Count > 0)
            {
                foreach (XmlNode node in danlimit_5NodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_5DanLimit = int.Parse(element.GetAttribute("value"));
                }
            }

            XmlNodeList danlimit_6NodeList = document.SelectNodes("//DanLimit/danlimit_6");
            if (danlimit_6NodeList.Count > 0)
            {
                foreach (XmlNode node in danlimit_6NodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_6DanLimit = int.Parse(element.GetAttribute("value"));
                    Log.Info(" m_6DanLimit: " + m_6DanLimit);
                }
            }

            XmlNodeList readTimeNodeList = document.SelectNodes("//DanLimit/readTime");
            if (readTimeNodeList.Count > 0)
            {
                foreach (XmlNode node in readTimeNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    // m_ReadTime is the readTime element's value as an integer, with no unit
                    // conversion.
                    m_ReadTime = int.Parse(element.GetAttribute("value"));
                    Log.Info(" m_ReadTime: " + m_ReadTime);
                }
            }

            XmlNodeList readTime13LuNodeList = document.SelectNodes("//DanLimit/readTime13Lu");
            if (readTime13LuNodeList.Count > 0)
            {
                foreach (XmlNode node in readTime13LuNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_readTime13Lu = int.Parse(element.GetAttribute("value"));
                    Log.Info(" m_readTime13Lu: " + m_readTime13Lu);
                }
            }

            XmlNodeList countDownNodeList = document.SelectNodes("//DanLimit/countDown");
            if (countDownNodeList.Count > 0)
            {
                foreach (XmlNode node in countDownNodeList)
                {
                    XmlElement element = (XmlElement)node;
                    m_CountDown = int.Parse(element.GetAttribute("value"));
                }
            }

            // Cleared before the query even when no Titel elements exist, so a file without them
            // leaves the list empty instead of keeping earlier titles. The element name must be
            // spelled Titel to match.
            jieShuoTitles.Clear();
            XmlNodeList jieShuoFangNodeList = document.SelectNodes("//JieshuoFang/Titel");
            if (jieShuoFangNodeList.Count > 0)
            {
                foreach (XmlNode node in jieShuoFangNodeList)
                {
                    XmlElement element = (XmlElement)node;
                   String title= element.GetAttribute("title");
                    jieShuoTitles.Add(title);
                }
            }

            jieshuoNames.Clear();
            XmlNodeList jieshuoNamelist = document.SelectNodes("//JieshuoFang/Name");
            if (jieshuoNamelist.Count > 0)
            {
                foreach (XmlNode node in jieshuoNamelist)
                {
                    XmlElement element = (XmlElement)node;
                    // The name attribute is added as read; an element without it adds an empty
                    // string rather than being skipped.
                    String title = element.GetAttribute("name");
                    jieshuoNames.Add(title);
                }
            }

            // Same clear-then-fill pattern for AI uids; an AIUid element without a uid attribute
            // adds an empty string.
            aiPlayerUids.Clear();
            XmlNodeList aiAIUids = document.SelectNodes("//AIPlayer/AIUid");
            if (aiAIUids.Count > 0)
            {
                foreach (XmlNode node in aiAIUids)
                {
                    XmlElement element = (XmlElement)node;
                    String uid = element.GetAttribute("uid");
                    aiPlayerUids.Add(uid);
                }
            }
            XmlNodeList peutDownNodeList = document.SelectNodes("//PutDownSet/Set19");
            // Cleared before parsing, so if one Set19 element fails to parse the list holds only
            // the entries before it and Init stops.
            ShowInfos19.Clear();
            if (peutDownNodeList.Count > 0)
            {
                foreach (XmlNode node in peutDownNodeList)
                {
                    ShowInfo showinfo = new ShowInfo();
                    XmlElement element = (XmlElement)node;
                    // title is the only text field; every other attribute below is required and
                    // parsed, so a missing one throws.
                    showinfo.title = element.GetAttribute("title");
                    showinfo.s = int.Parse(element.GetAttribute("s"));
                    showinfo.num = int.Parse(element.GetAttribute("num"));
                    showinfo.BaseTime = int.Parse(element.GetAttribute("BaseTime"));
                    showinfo.changnum = int.Parse(element.GetAttribute("changnum"));
                    // isquick and isplayernumShow turn into booleans the inverse way: a value of 0
                    // sets the field true, and 1 or any other integer sets it false.
                    showinfo.isquick = 0 == int.Parse(element.GetAttribute("isquick"));
                    // playernumposx is parsed as a float with the current culture's number format.
                    showinfo.playerNumPosx = float.Parse(element.GetAttribute("playernumposx"));
                    showinfo.isShowPlayerNum = 0 == int.Parse(element.GetAttribute("isplayernumShow"));
                    showinfo.BoardSize = int.Parse(element.GetAttribute("BoardSize"));
                    showinfo.ButtonType = int.Parse(element.GetAttribute("ButtonType"));
                    // BoardSize is stored as given; which list a ShowInfo joins depends only on
                    // whether its element is Set19 or Set13Or9, not on its BoardSize value.
                    ShowInfos19.Add(showinfo);

                }
            }

            XmlNodeList peut13or9DownNodeList = document.SelectNodes("//PutDownSet/Set13Or9");
            // Same attributes and rules as Set19, filling ShowInfos13or9 instead; it too is
            // cleared before its elements are parsed.
            ShowInfos13or9.Clear();
            if (peut13or9DownNodeList.Count > 0)
            {
                foreach (XmlNode node in peut13or9DownNodeList)
                {
                    ShowInfo showinfo = new ShowInfo();
                    XmlElement element = (XmlElement)node;
                    showinfo.title = element.GetAttribute("title");
                    showinfo.s = int.Parse(element.GetAttribute("s"));
                    showinfo.num = int.Parse(element.GetAttribute("num"));
                    showinfo.BaseTime = int.Parse(element.GetAttribute("BaseTime"));
                    showinfo.changnum = int.Parse(element.GetAttribute("changnum"));
                    showinfo.isquick = 0 == int.Parse(element.GetAttribute("isquick"));
                    showinfo.playerNumPosx = float.Parse(element.GetAttribute("playernumposx"));
                    showinfo.isShowPlayerNum = 0 == int.Parse(element.GetAttribute("isplayernumShow"));
                    showinfo.BoardSize= int.Parse(element.GetAttribute("BoardSize"));
                    showinfo.ButtonType = int.Parse(element.GetAttribute("ButtonType"));
                    ShowInfos13or9.Add(showinfo);
                }
            }

            {
                // The extra braces only scope the node-list variable. From here on each CountTime,
                // SceneID and ShopConfig field follows one rule: the value attribute of the last
                // matching element wins, and a missing element leaves the field as it was.
                XmlNodeList nodeList1 = document.SelectNodes("//CountTime/CountdownTime9Quick");
                // This log line is written on every Init that reaches this point, before checking
                // whether the element exists.
                RalmevelLog.ShowLog("CountdownTime9QuickNodeList");
                if (nodeList1.Count > 0)
                {
                    foreach (XmlNode node in nodeList1)
                    {
                        XmlElement element = (XmlElement)node;
                        CountdownTime9Quick = int.Parse(element.GetAttribute("value"));

                    }
                }
            }
            XmlNodeList nodeList2 = document.SelectNodes("//CountTime/CountdownTime13Quick");
            if (nodeList2.Count > 0)
            {
                foreach (XmlNode node in nodeList2)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime13Quick = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList3 = document.SelectNodes("//CountTime/CountdownTime19Quick");
            if (nodeList3.Count > 0)
            {
                foreach (XmlNode node in nodeList3)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime19Quick = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList4 = document.SelectNodes("//CountTime/CountdownCountQuick");
            if (nodeList4.Count > 0)
            {
                foreach (XmlNode node in nodeList4)
                {
                    XmlElement element = (XmlElement)node;
                    // The quick countdown count has no per-board variant; one CountdownCountQuick
                    // element sets it for all three sizes.
                    CountdownCountQuick = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList5 = document.SelectNodes("//CountTime/BaseTime9Quick");
            if (nodeList5.Count > 0)
            {
                foreach (XmlNode node in nodeList5)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime9Quick = int.Parse(element.GetAttribute("value"));

                }
            }

            XmlNodeList nodeList14 = document.SelectNodes("//CountTime/BaseTime13Quick");
            if (nodeList14.Count > 0)
            {
                foreach (XmlNode node in nodeList14)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime13Quick = int.Parse(element.GetAttribute("value"));

                }
            }

            XmlNodeList nodeList15 = document.SelectNodes("//CountTime/BaseTime19Quick");
            if (nodeList15.Count > 0)
            {
                foreach (XmlNode node in nodeList15)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime19Quick = int.Parse(element.GetAttribute("value"));

                }
            }

            // The slow timings mirror the quick ones, with their own elements for each board size.
            XmlNodeList nodeList6 = document.SelectNodes("//CountTime/CountdownTime9Slow");
            if (nodeList6.Count > 0)
            {
                foreach (XmlNode node in nodeList6)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime9Slow = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList7 = document.SelectNodes("//CountTime/CountdownTime13Slow");
            if (nodeList7.Count > 0)
            {
                foreach (XmlNode node in nodeList7)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime13Slow = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList8 = document.SelectNodes("//CountTime/CountdownTime19Slow");
            if (nodeList8.Count > 0)
            {
                foreach (XmlNode node in nodeList8)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime19Slow = int.Parse(element.GetAttribute("value"));

                }
            }
            // Btn3 and Btn4 have their own countdown times here, but no CountTime elements are
            // read for their countdown counts.
            XmlNodeList nodeList81 = document.SelectNodes("//CountTime/CountdownTime19Btn3Special");
            if (nodeList81.Count > 0)
            {
                foreach (XmlNode node in nodeList81)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime19Btn3Special = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList82 = document.SelectNodes("//CountTime/CountdownTime19Btn4Special");
            if (nodeList82.Count > 0)
            {
                foreach (XmlNode node in nodeList82)
                {
                    XmlElement element = (XmlElement)node;
                    CountdownTime19Btn4Special = int.Parse(element.GetAttribute("value"));

                }
            }
            XmlNodeList nodeList9 = document.SelectNodes("//CountTime/CountdownCountSlow");
            if (nodeList9.Count > 0)
            {
                foreach (XmlNode node in nodeList9)
                {
                    XmlElement element = (XmlElement)node;
                    // CountdownCountSlow is the one count shared by the 9, 13 and 19 slow timings.
                    CountdownCountSlow = int.Parse(element.GetAttribute("value"));

                }
            }


            XmlNodeList nodeList10 = document.SelectNodes("//CountTime/BaseTime9Slow");
            if (nodeList10.Count > 0)
            {
                foreach (XmlNode node in nodeList10)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime9Slow = int.Parse(element.GetAttribute("value"));
                }
            }

            XmlNodeList nodeList11 = document.SelectNodes("//CountTime/BaseTime13Slow");
            if (nodeList11.Count > 0)
            {
                foreach (XmlNode node in nodeList11)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime13Slow = int.Parse(element.GetAttribute("value"));
                }
            }

            XmlNodeList nodeList12 = document.SelectNodes("//CountTime/BaseTime19Slow");
            if (nodeList12.Count > 0)
            {
                foreach (XmlNode node in nodeList12)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime19Slow = int.Parse(element.GetAttribute("value"));
                }
            }


            XmlNodeList nodeList121 = document.SelectNodes("//CountTime/BaseTime19Speical");
            if (nodeList121.Count > 0)
            {
                foreach (XmlNode node in nodeList121)
                {
                    XmlElement element = (XmlElement)node;
                    BaseTime19Speical = int.Parse(element.GetAttribute("value"));
                }
            }


            {
                XmlNodeList nodeList_Combat9QuickShowRule = document.SelectNodes("//CountTime/Combat9QuickShowRule");
                if (nodeList_Combat9QuickShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9QuickShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9QuickShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }

            {
                XmlNodeList nodeList_Combat9SlowShowRule = document.SelectNodes("//CountTime/Combat9SlowShowRule");
                if (nodeList_Combat9SlowShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9SlowShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9SlowShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13QuickShowRule = document.SelectNodes("//CountTime/Combat13QuickShowRule");
                if (nodeList_Combat13QuickShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13QuickShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13QuickShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13SlowShowRule = document.SelectNodes("//CountTime/Combat13SlowShowRule");
                if (nodeList_Combat13SlowShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13SlowShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13SlowShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19QuickShowRule = document.SelectNodes("//CountTime/Combat19QuickShowRule");
                if (nodeList_Combat19QuickShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19QuickShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19QuickShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                // The only place Combat19SlowShowRule is set; without this element it stays at 0
                // while the other ShowRule fields start at 1.
                XmlNodeList nodeList_Combat19SlowShowRule = document.SelectNodes("//CountTime/Combat19SlowShowRule");
                if (nodeList_Combat19SlowShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SlowShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SlowShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn3ShowRule = document.SelectNodes("//CountTime/Combat19SpecialBtn3ShowRule");
                if (nodeList_Combat19SpecialBtn3ShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn3ShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn3ShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                // Likewise the only place Combat19SpecialBtn4ShowRule is set, so it stays 0 unless
                // the file has this element.
                XmlNodeList nodeList_Combat19SpecialBtn4ShowRule = document.SelectNodes("//CountTime/Combat19SpecialBtn4ShowRule");
                if (nodeList_Combat19SpecialBtn4ShowRule.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn4ShowRule)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn4ShowRule = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat9QuickShowBtn = document.SelectNodes("//CountTime/Combat9QuickShowBtn");
                if (nodeList_Combat9QuickShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9QuickShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9QuickShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }

            {
                XmlNodeList nodeList_Combat9SlowShowBtn = document.SelectNodes("//CountTime/Combat9SlowShowBtn");
                if (nodeList_Combat9SlowShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9SlowShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9SlowShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13QuickShowBtn = document.SelectNodes("//CountTime/Combat13QuickShowBtn");
                if (nodeList_Combat13QuickShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13QuickShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13QuickShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13SlowShowBtn = document.SelectNodes("//CountTime/Combat13SlowShowBtn");
                if (nodeList_Combat13SlowShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13SlowShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13SlowShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19QuickShowBtn = document.SelectNodes("//CountTime/Combat19QuickShowBtn");
                if (nodeList_Combat19QuickShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19QuickShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19QuickShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SlowShowBtn = document.SelectNodes("//CountTime/Combat19SlowShowBtn");
                if (nodeList_Combat19SlowShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SlowShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SlowShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn3ShowBtn = document.SelectNodes("//CountTime/Combat19SpecialBtn3ShowBtn");
                if (nodeList_Combat19SpecialBtn3ShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn3ShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn3ShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                // The only place Combat19SpecialBtn4ShowBtn is set; without the element it stays
                // at 0 while the other ShowBtn fields start at 1.
                XmlNodeList nodeList_Combat19SpecialBtn4ShowBtn = document.SelectNodes("//CountTime/Combat19SpecialBtn4ShowBtn");
                if (nodeList_Combat19SpecialBtn4ShowBtn.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn4ShowBtn)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn4ShowBtn = int.Parse(element.GetAttribute("value"));
                    }
                }
            }


            {
                // ShowPos values are integers and may be negative, as several initializers are; a
                // value written with a decimal point throws.
                XmlNodeList nodeList_Combat9QuickShowPos = document.SelectNodes("//CountTime/Combat9QuickShowPos");
                if (nodeList_Combat9QuickShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9QuickShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9QuickShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat9SlowShowPos = document.SelectNodes("//CountTime/Combat9SlowShowPos");
                if (nodeList_Combat9SlowShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9SlowShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9SlowShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }

            {
                XmlNodeList nodeList_Combat13QuickShowPos = document.SelectNodes("//CountTime/Combat13QuickShowPos");
                if (nodeList_Combat13QuickShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13QuickShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13QuickShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }

            {
                XmlNodeList nodeList_Combat13SlowShowPos = document.SelectNodes("//CountTime/Combat13SlowShowPos");
                if (nodeList_Combat13SlowShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13SlowShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13SlowShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19QuickShowPos = document.SelectNodes("//CountTime/Combat19QuickShowPos");
                if (nodeList_Combat19QuickShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19QuickShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19QuickShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SlowShowPos = document.SelectNodes("//CountTime/Combat19SlowShowPos");
                if (nodeList_Combat19SlowShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SlowShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SlowShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn3ShowPos = document.SelectNodes("//CountTime/Combat19SpecialBtn3ShowPos");
                if (nodeList_Combat19SpecialBtn3ShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn3ShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn3ShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn4ShowPos = document.SelectNodes("//CountTime/Combat19SpecialBtn4ShowPos");
                if (nodeList_Combat19SpecialBtn4ShowPos.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn4ShowPos)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn4ShowPos = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                // Scene IDs are read from SceneID, not CountTime, so an element placed under the
                // other parent is not found.
                XmlNodeList nodeList_XiuXian_9_Quick = document.SelectNodes("//SceneID/XiuXian_9_Quick");
                if (nodeList_XiuXian_9_Quick.Count > 0)
                {
                    foreach (XmlNode node in nodeList_XiuXian_9_Quick)
                    {
                        XmlElement element = (XmlElement)node;
                        XiuXian_9_Quick = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_XiuXian_9_Slow = document.SelectNodes("//SceneID/XiuXian_9_Slow");
                if (nodeList_XiuXian_9_Slow.Count > 0)
                {
                    foreach (XmlNode node in nodeList_XiuXian_9_Slow)
                    {
                        XmlElement element = (XmlElement)node;
                        XiuXian_9_Slow = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_XiuXian_13_Quick = document.SelectNodes("//SceneID/XiuXian_13_Quick");
                if (nodeList_XiuXian_13_Quick.Count > 0)
                {
                    foreach (XmlNode node in nodeList_XiuXian_13_Quick)
                    {
                        XmlElement element = (XmlElement)node;
                        XiuXian_13_Quick = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_XiuXian_13_Slow = document.SelectNodes("//SceneID/XiuXian_13_Slow");
                if (nodeList_XiuXian_13_Slow.Count > 0)
                {
                    foreach (XmlNode node in nodeList_XiuXian_13_Slow)
                    {
                        XmlElement element = (XmlElement)node;
                        XiuXian_13_Slow = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_9_Quick = document.SelectNodes("//SceneID/DuanWei_9_Quick");
                if (nodeList_DuanWei_9_Quick.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_9_Quick)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_9_Quick = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_9_Slow = document.SelectNodes("//SceneID/DuanWei_9_Slow");
                if (nodeList_DuanWei_9_Slow.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_9_Slow)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_9_Slow = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_13_Quick = document.SelectNodes("//SceneID/DuanWei_13_Quick");
                if (nodeList_DuanWei_13_Quick.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_13_Quick)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_13_Quick = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_13_Slow = document.SelectNodes("//SceneID/DuanWei_13_Slow");
                if (nodeList_DuanWei_13_Slow.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_13_Slow)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_13_Slow = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_19_Quick = document.SelectNodes("//SceneID/DuanWei_19_Quick");
                if (nodeList_DuanWei_19_Quick.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_19_Quick)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_19_Quick = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_DuanWei_19_Slow = document.SelectNodes("//SceneID/DuanWei_19_Slow");
                if (nodeList_DuanWei_19_Slow.Count > 0)
                {
                    foreach (XmlNode node in nodeList_DuanWei_19_Slow)
                    {
                        XmlElement element = (XmlElement)node;
                        DuanWei_19_Slow = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn3 = document.SelectNodes("//SceneID/Combat19SpecialBtn3");
                if (nodeList_Combat19SpecialBtn3.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn3)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn3 = int.Parse(element.GetAttribute("value"));
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn4 = document.SelectNodes("//SceneID/Combat19SpecialBtn4");
                if (nodeList_Combat19SpecialBtn4.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn4)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn4 = int.Parse(element.GetAttribute("value"));
                    }
                }
            }

            {
                // Labels are read with GetAttribute alone and no parsing, so unlike the numeric
                // sections above this one cannot stop Init.
                XmlNodeList nodeList_Combat9QuickLabel = document.SelectNodes("//CountTime/Combat9QuickLabel");
                if (nodeList_Combat9QuickLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9QuickLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9QuickLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat9SlowLabel = document.SelectNodes("//CountTime/Combat9SlowLabel");
                if (nodeList_Combat9SlowLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat9SlowLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat9SlowLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13QuickLabel = document.SelectNodes("//CountTime/Combat13QuickLabel");
                if (nodeList_Combat13QuickLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13QuickLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13QuickLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat13SlowLabel = document.SelectNodes("//CountTime/Combat13SlowLabel");
                if (nodeList_Combat13SlowLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat13SlowLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat13SlowLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19QuickLabel = document.SelectNodes("//CountTime/Combat19QuickLabel");
                if (nodeList_Combat19QuickLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19QuickLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19QuickLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SlowLabel = document.SelectNodes("//CountTime/Combat19SlowLabel");
                if (nodeList_Combat19SlowLabel.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SlowLabel)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SlowLabel = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn3Label = document.SelectNodes("//CountTime/Combat19SpecialBtn3Label");
                if (nodeList_Combat19SpecialBtn3Label.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn3Label)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn3Label = element.GetAttribute("value");
                    }
                }
            }
            {
                XmlNodeList nodeList_Combat19SpecialBtn4Label = document.SelectNodes("//CountTime/Combat19SpecialBtn4Label");
                if (nodeList_Combat19SpecialBtn4Label.Count > 0)
                {
                    foreach (XmlNode node in nodeList_Combat19SpecialBtn4Label)
                    {
                        XmlElement element = (XmlElement)node;
                        Combat19SpecialBtn4Label = element.GetAttribute("value");
                    }
                }
            }

            //VIP商城
            XmlNodeList nodeListSupperVipDailyGiftNum = document.SelectNodes("//ShopConfig/SupperVipDailyGiftNum");
            // Gift amounts must fit in an int; a value beyond its range makes int.Parse throw an
            // OverflowException, which is caught below like any other failure.
            if (nodeListSupperVipDailyGiftNum.Count > 0)
            {
                foreach (XmlNode node in nodeListSupperVipDailyGiftNum)
                {
                    XmlElement element = (XmlElement)node;
                    SupperVipDailyGiftNum = int.Parse(element.GetAttribute("value"));
                }
            }
            XmlNodeList nodeListSupperVipNewComerGiftNum = document.SelectNodes("//ShopConfig/SupperVipNewComerGiftNum");
            if (nodeListSupperVipNewComerGiftNum.Count > 0)
            {
                foreach (XmlNode node in nodeListSupperVipNewComerGiftNum)
                {
                    XmlElement element = (XmlElement)node;
                    SupperVipNewComerGiftNum = int.Parse(element.GetAttribute("value"));
                }
            }
            XmlNodeList nodeListSupperVipFirstOpenGiftNum = document.SelectNodes("//ShopConfig/SupperVipFirstOpenGiftNum");
            if (nodeListSupperVipFirstOpenGiftNum.Count > 0)
            {
                foreach (XmlNode node in nodeListSupperVipFirstOpenGiftNum)
                {
                    XmlElement element = (XmlElement)node;
                    SupperVipFirstOpenGiftNum = int.Parse(element.GetAttribute("value"));
                }
            }
            XmlNodeList nodeListVipDailyGiftNum = document.SelectNodes("//ShopConfig/VipDailyGiftNum");
            if (nodeListVipDailyGiftNum.Count > 0)
            {
                foreach (XmlNode node in nodeListVipDailyGiftNum)
                {
                    XmlElement element = (XmlElement)node;
                    VipDailyGiftNum = int.Parse(element.GetAttribute("value"));
                }
            }
            XmlNodeList nodeListVipNewComerGiftNum = document.SelectNodes("//ShopConfig/VipNewComerGiftNum");
            if (nodeListVipNewComerGiftNum.Count > 0)
            {
                foreach (XmlNode node in nodeListVipNewComerGiftNum)
                {
                    XmlElement element = (XmlElement)node;
                    VipNewComerGiftNum = int.Parse(element.GetAttribute("value"));
                }
            }
        }
        catch(Exception e)
        {
            // Catches every failure from loading and parsing and only logs it. Init returns
            // normally either way, and fields keep whatever mix of old and new values was reached
            // before the exception.
            Log.Info("ShowTypeManager::exception: " + e.ToString());
        }
    }



    /// <summary>
    /// Empties only the show-type and grade-rule lists. The other lists are cleared by Init at
    /// their own sections, and scalar fields are never reset, so calling this alone leaves every
    /// other value in place.
    /// </summary>
    public void ClearScene()
    {
        m_ShowTypeList.Clear();
        m_GradeRules.Clear();
        
    }

    /// <summary>
    /// Appends showtypeinfo unless an entry with the same ShowType already exists, in which case
    /// the new one is dropped rather than replacing the old one. Only the ShowType integer is
    /// compared. Each call scans the whole list, so loading n entries costs on the order of n
    /// squared comparisons.
    /// </summary>
    public void AddScene(ShowTypeInfo showtypeinfo)
    {
        ShowTypeInfo info = FindSceneInfoById(showtypeinfo.ShowType);
        if (info == null)
        {
            m_ShowTypeList.Add(showtypeinfo);  
         }
    }

    /// <summary>
    /// Linear scan that returns the last entry whose ShowType matches, or null when none does; as
    /// AddScene keeps keys unique, at most one can match in a list filled only through it. Callers
    /// must handle null, for example after an Init that threw before the ShowTypeList section.
    /// </summary>
    public ShowTypeInfo FindSceneInfoById(int showtype)
    {
        ShowTypeInfo showtypeinfo = null;
        foreach (ShowTypeInfo info in m_ShowTypeList )
        {
            // There is no break, so the scan always visits every entry even after a match.
            if (info.ShowType == showtype)
            {
                showtypeinfo = info;
            }
        }
        return showtypeinfo;
    }

    // 段位升级
    public GradeRule FindGradeRuleBySize(int size)
    {
        // Scans every rule and keeps the last one whose boardsize equals size, returning null when
        // there is none: with rules only for 9 and 19, FindGradeRuleBySize(13) returns null.
        GradeRule rule= null;
        foreach (GradeRule g in m_GradeRules)
        {
            if (g.boardsize == size)
            {
                rule = g;
            }
        }
        return rule;
    }
    /// <summary>
    /// Declared after the methods, but field initializers run when the object is constructed
    /// whatever their position, so this list is never null when ClearScene or Init runs.
    /// </summary>
    public List<GradeRule> m_GradeRules = new List<GradeRule>();

    /// <summary>
    /// Share settings from the ShareType element; these defaults apply until an Init finds one, and
    /// a ShareType without a url attribute sets m_shareurl to an empty string.
    /// </summary>
    public int m_sharetype = 1;
    public string m_shareurl = string.Empty;
}
