/*
 * Declares shared constants and data shapes with no behaviour of their own. Global enums and
 * structs cover UI layering, game event identifiers, player records, VIP flags and task error
 * codes. The AnimationOrTween namespace holds the trigger and direction options for tweens. The
 * Apollo namespace holds SDK option enums, public callback signatures, and internal delegates
 * whose string parameters are marshaled as null-terminated ANSI pointers, so native code can call
 * back into managed code by object id and function name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ProtoBuf;
using sellalia;

/// <summary>
/// Values are explicit and skip zero, so an uninitialised UIDepth field (default 0) matches no
/// named layer, and Lowest at -1 sorts below every other member.
/// </summary>
public enum UIDepth
{
    Lowest = -1, // 比一般低
    Normal = 1, // 界面初始值
    high = 2, //操作面板
    Highest = 3, //最高层
}
public enum UniWebViewOrientation
{
    Portrait,
    LandScape
}

/// <summary>
/// Members take implicit values from 0 in declaration order, so ShareQQorWeChat is 0 and showRed is
/// 23; inserting a member in the middle renumbers everything after it, which matters wherever these
/// values are stored or compared as integers.
/// </summary>
public enum  WEventType
{
    ShareQQorWeChat,
    ShowBetInfo,
    ShowPlayerInfo,
    BetSucceed,
    UpdateRound,
    ShowAllList,
    UpdateRange,
    UpdateGuessMoney,
    ReStart,
    GuessBack,
    OpenGuessGo,
    ShowLogInfo,
    ShowPersonInfo,
    ShowFriendList,
    UpdateFriendList,
    UpDatePersonInfo,
    GetDonner,
    ShowExplain,
    ShowJueyiTask,
    JuyiGoTask,
    JuyiAddScore,
    FirstGrabRed,
    SendRed,
    showRed
}

/// <summary>
/// Implicit values: uid is 0, uin is 1, name is 2.
/// </summary>
public enum dstEnum
{
    uid,
    uin,
    name
};

/// <summary>
///封装玩家基础信息 
/// </summary>
public struct UserInfo
{
    /// <summary>
    /// All fields are public and mutable; a default UserInfo has zeroed numbers and null strings
    /// and arrays.
    /// </summary>
    public int playerId; //玩家id
    public UInt32 playerUin;
    public int playerSvrStatus;//在服务器状态
    public int tableId;//桌子Id
    public int seatId;//玩家椅子
    public int clientType;//客户端类型
    public int accountType;//账号类型
    public byte gender;//性别
    public int diamondNum; //钻石数量
    public Int64 happyBeanNum; //欢乐豆数量
    public string nickName; //书面名
    public string userName; //自定义用户名
    public string platNickName;//平台name
    public string headPicUrl;//平台给的头像Url
    public PLAYER_STATUS playerClientStatus;
    public int mark;//积分
    public int occupation;//职业
    public CountryCode country;
    public string szNickName;
    public string szSignature;
    public int nGrade;
    public int nRP;
    public int nWin;
    public int nLose;
    public float nWinRate;
    public Int16 nRecent;
    /// <summary>
    /// szRecent and nCondition are arrays, which are reference types, so copying the struct copies
    /// only the references and both copies share the same array contents.
    /// </summary>
    public char[] szRecent;
    public Int16[] nCondition;
    public byte nSelected;
    public byte nGuide;
    public int iRelationID;
    
}

/// <summary>
/// Guest (99) and GM (100) sit apart from the contiguous 0 to 2 range, so a check such as value
/// &lt;= PlatinumCardVip also accepts nothing above 2, and a default value of 0 reads as
/// RegularUser.
/// </summary>
public enum UserVipFlag {
    Guest = 99, //访客
    RegularUser = 0,//大众用户
    GoldCardVip = 1, //黄金卡vip
    PlatinumCardVip = 2,//铂金卡vip
    GM = 100,//管理员账号
}

/// <summary>
/// 通用的回调委托。
/// </summary>
public delegate void VoidDelegate();
/// <summary>
/// 定时器回调。
/// </summary>
public delegate bool onTimerCallBack();

/// <summary>
/// 任务错误码。
/// </summary>
public enum TaskErrorCode : int
{
    /// <summary>
    /// Every code is negative, from -20 up to -17, so zero or a positive value is never one of
    /// these members.
    /// </summary>
    SYSTEM_ERROR = -20,
    USER_JIFENLACK = -19,
    USER_WEEKLY_MAXTIMES = -18,
    USER_FULLED_INVITER = -17,

}




public struct U2TCGICallGMTest
{
    public int a;
}

namespace AnimationOrTween
{
    /// <summary>
    /// Play a tween when OnHover and OnPress events are received.
    /// </summary>
    public enum Trigger
    {
        /// <summary>
        /// Implicit values start at 0, so OnClick is the default Trigger.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }

    /// <summary>
    /// The condition that must be met for a tween to be disable it's collider.
    /// </summary>
    public enum DisableCondition
    {
        /// <summary>
        /// The signs line up with Direction, where Reverse is -1 and Forward is 1, so
        /// DisableAfterReverse and Direction.Reverse share the integer -1.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    /// <summary>
    /// Condition that must be met for a tween to work.
    /// </summary>
    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }

    /// <summary>
    /// Which way to play the tween.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Toggle is 0, so a Direction field left uninitialised toggles.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
namespace Apollo
{
    public enum ApolloLanguage
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 to 10.
        /// </summary>
        Chinese = 0,
        English = 1,
        Dutch = 2,
        French = 3,
        German = 4,
        Italian = 5,
        Portuguese = 6,
        Russian = 7,
        Spanish = 8,
        Turkish = 9,
        Vietnamese = 10
    }

    public enum ApolloRouteType
    {
        None, 
        Zone, 
        Server
    }
    public enum ApolloEncryptMethod
    {
        None,
        Tea,
        QQ,
        Aes,
        Aes2

    }
    public enum  ApolloKeyMaking 
    {
        None,  
        Auth,  
        Server,
        RawDH,
        EncDH
    }
    public enum ApolloShareScene
    {
        Session = 0, 
        TimeLine = 1, 
        /// <summary>
        /// QZone has the same value as TimeLine, so the two compare equal, a switch cannot have a
        /// case for each, and Enum.ToString on 1 may return either name.
        /// </summary>
        QZone = 1,  
        QSession = 2,
    };
    public enum ApolloRealNameAuthErrCode
    {
        /// <summary>
        /// Codes start at 1, so 0 is not a member.
        /// </summary>
        SystemError = 1,
        NoAuth = 2,
        RequestFrequently  = 3,
        NoRecord = 4,
        AlreadyRegisted = 5,
        BindCountLimit = 6,
        UserNoRegist  = 7,
        InvalidParam = 8,
        InvalidIDCard = 9,
        InvalidBirth = 10,
        InvalidChineseName = 11,
        InvalidToken = 12,
    }
    public enum ApolloWakeState
    {
        Success = 0,
        NeedLogin = 1,
        NeedSelectAccount = 2,
    }
    public enum ApolloWxMessageType
    {
        WxMessageType_Text = 0,
        WxMessageType_Image,
        WxMessageType_Video,
        WxMessageType_Link
    };
    public enum ApolloWxButtonType
    {
        WxButtonType_App = 0,
        WxButtonType_Rank,
        WxButtonType_Web
    };
    public enum ClientType
    {
        None = 0,
        Android = 1,
        IOS = 2,
        PC =3,
    };
    public enum Carrier
    {
        None = 0,
        Unknown = 1,
        ChinaMobile = 2,
        ChinaUnicom = 3,
        ChinaTelecom = 4,
        ChinaSpacecom = 5,
    }
    public enum DetailNetworkState
    {
       NotReachable, 
       /// <summary>
       /// Reserve1 takes the value 1, which puts ReachableViaWiFi at 2 and ReachableViaWWAN_4G at
       /// 7.
       /// </summary>
       Reserve1,
       ReachableViaWiFi, 
       ReachableViaOthers,
       ReachableViaWWAN_UNKNOWN,
       ReachableViaWWAN_2G,
       ReachableViaWWAN_3G,
       ReachableViaWWAN_4G
    }
    public enum ApolloLogPriority
    {
        Debug,
        Info,
        Warning,
        Event,
        Error,
        None
    }
    public enum DNSUploadDataEnum {
            /// <summary>
            /// The first five members take 0 to 4 implicitly, NO_ERROR is set to 5, DOMAIN_NAME
            /// jumps to 10, and USER_INFO follows as 11.
            /// </summary>
            ERROR_CODE,
            CACHE_ENABLE,
            SUB_ERROR_CODE,
            CONNECT_IP,
            CONNECT_PORT,
            NO_ERROR = 5,
            DOMAIN_NAME = 10,
            USER_INFO
     };
    public enum APOLLO_NOTICE_CONTENTTYPE
    {
        APO_CONTENTTYPE_TEXT = 0, 
        APO_CONTENTTYPE_IMAGE = 1, 
        APO_CONTENTTYPE_WEB = 2	
    }
    public enum APOLLO_NOTICETYPE
    {
        APO_NOTICETYPE_ALERT = 0, 
        APO_NOTICETYPE_SCROLL = 1,
        APO_NOTICETYPE_ALL = 2
    }
    public enum APOLLO_NOTICE_SCREENDIR
    {
        APO_SCREENDIR_SENSOR = 0, 
        APO_SCREENDIR_PORTRAIT = 1, 
        APO_SCREENDIR_LANDSCAPE	= 2
    }
    /// <summary>
    /// Same numbers as APOLLO_NOTICE_SCREENDIR but a separate type, so moving a value between the
    /// two needs an explicit cast.
    /// </summary>
    public enum APOLLO_SCREENDIR
    {
        APO_SCREENDIR_SENSOR = 0, 
        APO_SCREENDIR_PORTRAIT = 1, 
        APO_SCREENDIR_LANDSCAPE	= 2
    }

    public enum ApolloIDType
    {
        IDCards = 0,
        HKMacaoPass,
        HKMacaoTaiwanID,
        PassPort,
        PoliceCertificate
    };

    public enum APO_PAY_RESULT
    {
        /// <summary>
        /// Values have gaps: there is no 1, and FRIEND_SUCC is 10.
        /// </summary>
        APO_PAYRESULT_ERROR = -1,
        APO_PAYRESULT_SUCC = 0,
        APO_PAYRESULT_CANCEL = 2,
        APO_PAYRESULT_PARAMERROR = 3,
        APO_PAYRESULT_FRIEND_SUCC = 10
    }

    public enum APO_PAY_STATUS
    {
        APO_PAYSTATE_PAYUNKOWN = -1,
        APO_PAYSTATE_PAYSUCC = 0,
        /// <summary>
        /// Cancel is 1 here but 2 in APO_PAY_RESULT, so casting between the two enums changes the
        /// meaning of the value.
        /// </summary>
        APO_PAYSTATE_PAYCANCEL = 1,
        APO_PAYSTATE_PAYERROR = 2
    }

    public enum APO_PROVIDE_STATUS
    {
        APO_PAYPROVIDESTATE_UNKOWN = -1,
        APO_PAYPROVIDESTATE_SUCC = 0
    }

    public enum APO_PAY_GOODS_TOKENTYPE
    {
        APO_PAY_GOODS_GETTOKENTYPE_SERVER = 1,
        APO_PAY_GOODS_GETTOKENTYPE_SDK = 2,
        APO_PAY_GOODS_GETTOKENTYPE_CLIENT = 3
    }

    public enum APO_PAY_MONTH_TYPE
    {
        APO_SERVICETYPE_NORMAL = 1,
        APO_SERVICETYPE_RENEW = 2,
        APO_SERVICETYPE_UPGRADE = 3
    }

    public enum APO_PAY_MP_STATUS
    {
        APO_PAY_MP_STATUS_SUCC = 0,
        APO_PAY_MP_STATUS_ERR = 1,
        APO_PAY_MP_STATUS_STOP = 2
    }
    /// <summary>
    /// Public callback signatures; most receive an ApolloResult first and, where there is one, a
    /// payload object.
    /// </summary>
    public delegate void AccountInitializeHandle(ApolloResult result, ApolloBufferBase initInfo);
    public delegate void AccountLoginHandle(ApolloResult result, ApolloAccountInfo accountInfo);
    public delegate void AccountResetHandle(ApolloResult result);
    public delegate void AccountLogoutHandle(ApolloResult result);
    public delegate void ApolloActionDelegate(ApolloResult result, ApolloActionBufferBase action);
    public delegate void ApolloQuickLoginNotify(ApolloWakeupInfo  wakeupInfo);
    public delegate void ApolloLogHandler(ApolloLogPriority pri, string msg);
    public delegate void ApolloBuglyLogDelegate(String condition, String stackTrace, UnityEngine.LogType type);
    public delegate void ConnectEventHandler(ApolloResult result, ApolloLoginInfo loginInfo);
    public delegate void DisconnectEventHandler(ApolloResult result);
    public delegate void ConnectorErrorEventHandler(ApolloResult result);

    /// <summary>
    /// The message arrives as a raw IntPtr, so the receiver must convert the native string itself.
    /// </summary>
    internal delegate void ApolloLogDelegate(ApolloLogPriority pri, IntPtr msg);
    /// <summary>
    /// Each internal delegate identifies its target by a UInt64 object id; the string parameters
    /// are marshaled as LPStr, a pointer to null-terminated ANSI text, when called from native
    /// code.
    /// </summary>
    internal delegate void ApolloSendResultDelegate(UInt64 objectId, [MarshalAs(UnmanagedType.LPStr)]string function, int result);
    /// <summary>
    /// Buffer variants pass an IntPtr together with an int size giving the byte length to read from
    /// it.
    /// </summary>
    internal delegate void ApolloSendResultBufferDelegate(UInt64 objectId, [MarshalAs(UnmanagedType.LPStr)]string function, int result, IntPtr buffer, int size);
    internal delegate void ApolloSendStructDelegate(UInt64 objectId, [MarshalAs(UnmanagedType.LPStr)]string function, IntPtr param);
    internal delegate void ApolloSendBufferDelegate(UInt64 objectId, [MarshalAs(UnmanagedType.LPStr)]string function, IntPtr buffer, int size);
    internal delegate void ApolloSendMessageDelegate(UInt64 objectId, [MarshalAs(UnmanagedType.LPStr)]string function, [MarshalAs(UnmanagedType.LPStr)]string param);
    /// <summary>
    /// Identifies the method by an Int32 id rather than by a name string.
    /// </summary>
    internal delegate void ApolloSendVoidMethodDelegate(UInt64 objectId, Int32 methodId);

    #region Results
    /// <summary>
    /// Holds a single ApolloResult.
    /// </summary>
    internal struct ApolloResultStruct
    {
        public ApolloResult result;
    }
    public struct DnValue
    {
        /// <summary>
        /// errCode is Int64 here but Int32 in DnResult, so passing it from one to the other needs a
        /// narrowing cast.
        /// </summary>
        public Int64 errCode;
        [MarshalAs(UnmanagedType.LPStr)]
        public String errString;
        [MarshalAs(UnmanagedType.LPStr)]
        public String domainName;
        [MarshalAs(UnmanagedType.LPStr)]
        public List<String> IPList;
    }
    public struct DnResult
    {
        /// <summary>
        /// Carries a single value string where DnValue carries a list of IP strings.
        /// </summary>
        public Int32 errCode;
        [MarshalAs(UnmanagedType.LPStr)]
        public String errString;
        [MarshalAs(UnmanagedType.LPStr)]
        public String domainName;
        [MarshalAs(UnmanagedType.LPStr)]
        public String value;
    }
    #endregion
}
