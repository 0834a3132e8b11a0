/*
 * Declares fixed-layout message records that mirror native memory blocks passed through interop,
 * plus enums of bit flags and size limits used with them. Every struct uses sequential layout with
 * one-byte packing, so fields sit back to back in declaration order with no padding, and the
 * native side and these declarations must agree byte for byte. Reordering, inserting or resizing
 * any field shifts every later offset. Text, keys and nested records travel in fixed-size inline
 * arrays sized by SizeConst, most of them with a separate length or count field ahead of them.
 * That length or count says how much of the array matters, while the managed array always comes
 * back at its full declared size.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// 强制登出
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgLogoutMainsvr
    {
        /// <summary>
        /// Four-byte signed code; with one-byte packing the whole block is exactly these 4 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nReason;
    }

    /// <summary>
    /// One 4-byte field, so the marshalled block is 4 bytes; the meaning of each value is listed on
    /// the field itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgMessageChange
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nMessageType;//值为0代表的是新新信箱系统邮件推送消息，值为1代表活动，值为2代表客服信件，值为24小时两个小时的拨测信息，值为4维护或内容更新，值为5功能开启，值为6玩法介绍
    }

    /// <summary>
    /// 消息信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgMessageInfo
    {
        /// <summary>
        /// Sits at offset 0, ahead of the inline array; the array always holds 100 entries after
        /// unmarshalling, so only this field says how many carry data, and a value above 100 has no
        /// entries behind it.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int nMsgNum;

        /// <summary>
        /// Inline array of 100 MsgUIData records of 612 bytes each, giving 61,200 bytes here and
        /// 61,204 for the whole struct; entry k starts at byte 4 + 612k, so entry 2 starts at 1228.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public MsgUIData[] arrMsg;
    }

    /// <summary>
    /// One 612-byte entry: a 4-byte ID, three 100-byte buffers, a 4-byte button type, a 100-byte
    /// button text, a 4-byte action and a 200-byte buffer; none of the buffers has a length field
    /// of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct MsgUIData
	{
        /// <summary>
        /// Occupies bytes 0 to 3; the title buffer begins at offset 4.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int nMsgID;

        /// <summary>
        /// Fixed 100 bytes with no length alongside, so decoding all 100 carries any unused tail
        /// bytes into the resulting string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] strTitle;//消息标题，UTF-8编码

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] strDec;//消息描述，UTF-8编码

        /// <summary>
        /// Declared as 100 raw bytes rather than a numeric field, so the millisecond timestamp
        /// described in the field comment has to be converted from this buffer by whoever reads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] nBirthTime;//消息时间戳， 单位为毫秒

        [MarshalAs(UnmanagedType.I4)]
        public int nButtonType;//0代表没有按钮，1代表领取

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] nButtonInfo;//按钮文字,UTF-8编码

        [MarshalAs(UnmanagedType.I4)]
        public int nButtonAct;//目前暂时只有跳转，所以为0；之后如果有领奖，再扩展内容，1代表领奖

        /// <summary>
        /// The largest buffer in the entry, occupying offsets 412 to 611 as the last field of the
        /// record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
		public byte[] strCgiURL;
	}

    /// <summary>
    /// 设置消息已读
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Msg_CGI_RSO_CallGM
    {
        //原始数据

        /// <summary>
        /// 通信操作的执行结果，成功返回0，失败返回其他
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int result;

        /// <summary>
        /// 请求返回结果描述字符串
        /// </summary>
        public string resultstr;

        //data

        /// <summary>
        /// 玩家QQ号
        /// </summary>
        public uint uin;

        /// <summary>
        /// 收到GM指令的时间
        /// </summary>
        public uint time;

        /// <summary>
        /// 0成功，成功就是把这封邮件设置为已读状态, 1:uin不正确; 2:uid不正确; 3:核对玩家id错误; 4:错误参数; 5:缺少参数; 6:无需更新; 7:更新失败
        /// </summary>
        public uint resultid;

        /// <summary>
        /// 描述如果失败, 请求的报错原因, 如uin不正确, 核对玩家id错误等
        /// </summary>
        public string errormsg;
    }

    /// <summary>
    /// Single 4-byte field, so the block is 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNetworkType
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 EApnType;
    }

    /// <summary>
    /// Carries the query selector as a string, unlike QueryPlauyerInfo, which packs its selector
    /// into an integer bit mask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QueryPersonInfoStruct
    {
        /// <summary>
        /// qq号码
        /// </summary>
        public Int64 iDstUin;

        /// <summary>
        /// 查询指令
        /// </summary>
        public string queryKind;
    }
    
    /// <summary>
    /// Request keyed by account number or handle, with the operations to run packed into queryKind
    /// as QUERY_INFO_BIT_FLAG bits; the block is 12 bytes with fields at offsets 0, 4 and 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QueryPlauyerInfo
    {
        public uint iDstUin;        //玩家QQ号，Uin或uid至少填一个

        public uint uDstUid;        //handle，只有QueryByUidSwitch打开才能通过uid查询，否则查询不到

        /// <summary>
        /// Combine flags with bitwise OR before storing: BIT_FLAG_QUERY_BEAN | BIT_FLAG_QUERY_POWER
        /// gives 5, and 5 &amp; (int)BIT_FLAG_QUERY_DIAMOND is 0, so that request does not include
        /// the diamond query.
        /// </summary>
        public Int32 queryKind;     //这个整数的bit位表示不同的查询操作，这里几个bit位同时表示，所以访问时需要按位与
    }
    
    /// <summary>
    /// Each member is a distinct power of two, so any subset combines without overlap and all five
    /// together give 31; the enum has no Flags attribute, so a combined value prints as a plain
    /// number rather than member names.
    /// </summary>
    public enum QUERY_INFO_BIT_FLAG
    {
        BIT_FLAG_QUERY_BEAN = 1,          //查询玩家的乐豆
        BIT_FLAG_QUERY_DIAMOND = 2,      // 查询玩家的钻石
        BIT_FLAG_QUERY_POWER = 4,         // 查询玩家的体力
        BIT_FLAG_QUERY_AVATAR_LIST = 8,   // 查询玩家的头像列表
        BIT_FLAG_QUERY_PLAYER_INFO = 16,  // 查询玩家的基本信息
    }
    
    /// <summary>
    /// 1108-byte chat block: seven header fields totalling 18 bytes, a 1024-byte body, a 2-byte
    /// nickname length and a 64-byte nickname.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgChatMessage
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTableID;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 nRoomID;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSrcPlayerId;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iDstPlayerId;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 nType;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTalkID;

        /// <summary>
        /// Length of the meaningful part of messageBody; the body is always 1024 bytes, so read
        /// only the first nMsgLength bytes, and a value above 1024 cannot be backed by the buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nMsgLength;

        /// <summary>
        /// Starts at offset 18 because one-byte packing leaves no gap after the 2-byte length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] messageBody;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 nNickLen;   //昵称长度

        /// <summary>
        /// Starts at offset 1044; decode it together with nNickLen rather than taking all 64 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] nickName;   //昵称
    }

    /// <summary>
    /// A 4-byte length followed by a 4096-byte body, 4100 bytes in total; messageLen bounds how
    /// much of the body is payload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGameMessage
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 messageLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
        public byte[] messageBody;
    }

    /// <summary>
    /// 268-byte block: three 4-byte integers, then two 128-byte buffers; nWebsKeyLen gives the used
    /// length of szWebsKey, while szVersion has no length of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGameLoginSuccess
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nQQVip;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nQQVipLevel;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nWebsKeyLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szWebsKey;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szVersion;
    }

    /// <summary>
    /// 26-byte record; one-byte packing puts the first Int64 at offset 10 and the second at 18,
    /// where natural alignment would have moved them to 16 and 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgChangeMoney
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 playerId;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 tableId;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 seatId;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 moneyChgReason;

        [MarshalAs(UnmanagedType.I8)]
        public Int64 moneyChangeValue;

        [MarshalAs(UnmanagedType.I8)]
        public Int64 moneyCurValue;
    }

    /// <summary>
    /// Command, HTTP status and data length, then a 102,400-byte buffer, 102,412 bytes in all;
    /// nDataLen marks how much of bData is payload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgCGIRsp
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nCmd;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nHttpCode;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nDataLen;

        /// <summary>
        /// Each unmarshal allocates a full 102,400-byte managed array whatever nDataLen says, so
        /// even an empty response produces a 100 KB copy.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 102400)]
        public byte[] bData;
    }

    /// <summary>
    /// 132 bytes: a 4-byte ID and a 128-byte name buffer with no separate length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgDownloadCfg
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nShuffId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] strFileName;
    }

    /// <summary>
    /// 乐豆钻石查询
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgBeanAdnDiamond
    {
        [MarshalAs(UnmanagedType.I8)]
        public Int64 llBeanNumber; //记录当前乐豆值

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nDiamondNumber; //记录当前钻石值
    }

    /// <summary>
    /// 16-byte record of four 4-byte integers; per the field comments -1 marks the unlimited or
    /// permanent case, so check for -1 before treating a field as a count or duration.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgGoodsBuyResult
    {
        [MarshalAs(UnmanagedType.I4)]
        public int nPID;       //商品id
        [MarshalAs(UnmanagedType.I4)]
        public int ipackTime;  //-1没有限时 
        [MarshalAs(UnmanagedType.I4)]
        public int iuseTime;   //-1代表永久
        [MarshalAs(UnmanagedType.I4)]
        public int inum;  //个数 -1代表永久
    }


    /// <summary>
    /// 购买物品返回
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGoodsBuyRsp
    {
        [MarshalAs(UnmanagedType.I4)]
        public int result; //【0成功，1乐豆不足，2坐探地道石不足】
        /// <summary>
        /// Sits directly ahead of the fixed 8-entry buyResult; since that array is always 8 long,
        /// indexing it by a count above 8 throws IndexOutOfRangeException.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int count;
        /// <summary>
        /// 8 × 16 = 128 bytes inline.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public MsgGoodsBuyResult[] buyResult;// [8];

        [MarshalAs(UnmanagedType.I4)]
        public int nMyItemCount;
        /// <summary>
        /// Always 256 MsgGoodsBuy entries whose layout is declared elsewhere, so this struct's
        /// total size depends on that type; nMyItemCount precedes the array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public MsgGoodsBuy[] item;//[256];
    }

    /// <summary>
    /// 我的物品返回
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgMyItemRsp
    {
        [MarshalAs(UnmanagedType.I4)]
        public int resout; //【0表示用户全部物品，1表示用户特定物品】
        /// <summary>
        /// Count for the fixed 256-entry itemList; the array length never changes, so loops stop at
        /// the lesser of count and 256.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int count;
        [MarshalAs(UnmanagedType.I4)]
        public int nServerTime;  //当前服务器时间，单位秒
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public MsgMyItem[] itemList;//[256];
    }

    /// <summary>
    /// 4-byte status only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgEnterRoomSuccess
    {
        [MarshalAs(UnmanagedType.I4)]
        public int nSelfStatus;
    }

    /// <summary>
    /// 522 bytes: two 4-byte fields, a 2-byte length and a 512-byte text buffer starting at offset
    /// 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgEnterRoomFail
    {
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwResultID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlayerID;
        /// <summary>
        /// Bounds szResultStr: with a length of 12, only bytes 0 to 11 of the buffer hold the text.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nResultStrLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] szResultStr;
    }

    /// <summary>
    /// 520 bytes: two 4-byte integers then a 512-byte buffer with no length field of its own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgLeaveRoom
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 dwResultID;

        //退出原因 0:正常离开，非0：异常离开（如需要给前端返回异常或结算提示，留作后续扩展）
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nReason;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] szResultStr;
    }


    /// <summary>
    /// Game ID, a scene count and a fixed 20-entry array of scene nodes declared elsewhere;
    /// nSceneNum is the count for that array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGameOnlineNum
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nGameID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nSceneNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public _SceneOnlineNodeEx[] pSceneNodes;
    }

    /// <summary>
    /// 516 bytes: a 4-byte command code followed by two 256-byte buffers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGameUICMD
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nGameUICmd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] strInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] strParam;
    }

    /// <summary>
    /// The TSDK login failed (TSDKMessageEvnet.OnTSDKLoginFailed): failedStage 1 at the account,
    /// 2 at the lobby.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgLoginTSDKFailed
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 failedStage;
    }

    /// <summary>
    /// 4-byte stage value only.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgConnInfo
    {
        [MarshalAs(UnmanagedType.I4)]
        public int Stage;
    }

    /// <summary>
    /// 36 bytes: a 32-byte version buffer followed by a 4-byte integer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGetVersion
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] strVersion;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 nVersion;
    }

    /// <summary>
    /// Single 256-byte buffer with no length field, so the end of the text has to be found within
    /// the buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGetUpdateURL
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] strUpdateURL;
    }

    /// <summary>
    /// The whole block is the 4-byte state code whose three values are listed on the field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgMainsvrReconnectInfo
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 reconnectInfo;//0:表示断线, 1:表示等待重连, 2:表示重连成功
    }
    /// <summary>
    /// 8 bytes: a status code and a delay, 4 bytes each.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNetworkPingtime
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 nNetworkStatus;  //可用，连接被切断，未知网络
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 unTime;        //网络延时[-2-2000]和[3000-10000],单位ms
    }

    /// <summary>
    /// Transparent length and 16-byte buffer, result and account fields and a request count fill 40
    /// bytes ahead of a fixed 20-entry RequestInfo array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFetchFriendRequest
    {
        /// <summary>
        /// Tells how many of the 16 transparent bytes are used; 16 equals
        /// OPERATE.MAX_TRANSPARENTBUFF_LEN, but the array size is written as a literal, so changing
        /// the enum does not resize it.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int iTransparentLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] szTransparentBuffer;
        [MarshalAs(UnmanagedType.I4)]
        public int iResultID;
        [MarshalAs(UnmanagedType.I4)]
        public uint dwRelationId;
        [MarshalAs(UnmanagedType.I4)]
        public uint dwAccountType;
        [MarshalAs(UnmanagedType.I4)]
        public uint dwUin;
        /// <summary>
        /// Count for astRequestList, whose 20 slots match OPERATE.MAX_REQUEST_NUM; the array is
        /// always 20 long after unmarshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int iRequestNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public RequestInfo[] astRequestList;
    }

    /// <summary>
    /// Size limits kept as enum members; those used as SizeConst are cast to int where they are
    /// used, as in T2UMsgNotifyFriendMsg, so changing MAX_NAME_LEN, MAX_ICON_LEN or
    /// MAX_MESSAGEBUFF_LEN changes that struct's layout.
    /// </summary>
    public enum OPERATE
    {
        MAX_TRANSPARENTBUFF_LEN = 16, //最大透传字段长度
        MAX_FRIEND_NUM = 300, //最大好友个数
        MAX_REQUEST_NUM = 20, //最大请求个数
        MAX_NAME_LEN = 128,
        MAX_ICON_LEN = 1024,
        MAX_MESSAGEBUFF_LEN = 1024,
    }


    /// <summary>
    /// Values start at 1, so a zero-initialised OperateType matches no member.
    /// </summary>
    public enum OperateType
    {
        EMOT_PRE_ADD = 1,//单向预加
        EMOT_ADD = 2,//双向加
        EMOT_DEL = 3,//删除
        EMOT_REJ = 4,//拒绝
        EMOT_DEL_REQ = 5//删除请求
    }

    /// <summary>
    /// Despite the name, the layout is sequential with a single member, so the block is exactly one
    /// DetailInfo and nothing overlaps it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OperateInfoUnion
    {
        [MarshalAs(UnmanagedType.Struct)]
        public DetailInfo stDetailInfo;

    }

    /// <summary>
    /// Two 2-byte header fields, then the wrapped DetailInfo at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct OperateInfo
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nType;

        [MarshalAs(UnmanagedType.I2)]
        public Int16 nLen;

        [MarshalAs(UnmanagedType.Struct)]
        public OperateInfoUnion stOperateInfoUnion;
    }
    /// <summary>
    /// Account number, account type and add time take 12 bytes, so DetailInfo starts at offset 12
    /// and Grade follows it; the entry is 16 bytes plus the size of DetailInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RequestInfo
    {

        public uint dwUin;

        /// <summary>
        /// 对应于stFriendDetail的openid
        /// </summary>
        public uint dwAccountType;

        public int iAddTime;

        /// <summary>
        /// 好友详细信息 
        /// </summary>
        public DetailInfo stDetailInfo;

        /// <summary>
        /// The requester's dan (FriendItem shows it).
        /// </summary>
        public int Grade;
    }


    /// <summary>
    /// Not the field's declared type: T2UMsgFriendOperateSwitch.iOperateSwitchType is an Int32, so
    /// compare it against (int)OperateSwitchType.EMOST_QUERY or EMOST_SET.
    /// </summary>
    internal enum OperateSwitchType
    {
        EMOST_QUERY = 1,
        EMOST_SET = 2
    }

    /// <summary>
    /// 36 bytes: a 4-byte transparent length, a 16-byte transparent buffer, then four 4-byte
    /// fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFriendOperateSwitch
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iTransparentLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] szTransparentBuffer;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iOperateSwitchType;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwRelationId;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwBeAddedONOFF;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFetchRelationChain
    {
        /// <summary>
        /// A 2-byte result at offset 0, unlike the 4-byte result fields in most structs here, so
        /// readers cannot share one header layout across them.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nResultID;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;

        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwUin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iAccountType;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nGameID;
        /// <summary>
        /// Int16 count for the 501-entry astFriendList; only values 0 to 501 map to real slots.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nFriendNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 501)]
        public TFriendInfo[] astFriendList;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iIsSplitPkg; //标志是否分包：0表示不分包(默认)；非0表示分包  
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserver;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iToltalFriendNum;
    }

    /// <summary>
    /// 2208 bytes: four 4-byte fields, then a length-prefixed 128-byte name, a length-prefixed
    /// 1024-byte icon, a 4-byte timeout and a length-prefixed 1024-byte message.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyFriendMsg
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNotifyType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwUin;

        /// <summary>
        /// 对应于stFriendDetail的openid字段
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwAccountType;// 对应于stFriendDetail的openid字段

        /// <summary>
        /// Used bytes of szName, which holds at most 128.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNameLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)OPERATE.MAX_NAME_LEN)]
        public byte[] szName;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iIconLength;
        /// <summary>
        /// Runs from offset 152 to 1175.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)OPERATE.MAX_ICON_LEN)]
        public byte[] szIcon;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iTimeout;	//验证请求的超时时间, iNotifyType为EMNT_ADD_VERIFY时才有
        /// <summary>
        /// Bounds szMessageBuffer, which starts at offset 1184 and ends the struct at 2208.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iMessageLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)OPERATE.MAX_MESSAGEBUFF_LEN)]
        public byte[] szMessageBuffer;
    }

    /// <summary>
    /// GM呼唤玩家
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgCallPlayer
    {
        /// <summary>
        /// The struct is 1028 bytes: this 2-byte field and the 2-byte length come before a
        /// 1024-byte buffer; T2UMsgNotifyCallPlayer has the identical layout under other field
        /// names.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 shMessageType;

        /// <summary>
        /// Used length of szMessage, at most 1024.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 shMessageLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] szMessage;
    }

    /// <summary>
    /// GM呼唤玩家
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyCallPlayer
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 type;

        /// <summary>
        /// Used length of notifyMsg; the buffer is always 1024 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 notifyMsgLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] notifyMsg;
    }

    /// <summary>
    /// 客户端退出
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgClientExe
    {

        /// <summary>
        /// 一级错误码(恒定值：-10001)
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iFirstErrCode;

        /// <summary>
        /// 二级错误码(1：提示重登陆;200:设备惩罚)
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSecErrCode;

        /// <summary>
        /// 包装重登陆所需数据
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public T2UMsgReloginInfo stReloginInfo;

        /// <summary>
        /// 设备惩罚信息
        /// </summary>
        [MarshalAs(UnmanagedType.Struct)]
        public T2UMsgPunishInfo stPunishIndo;

    }

    /// <summary>
    /// 广播断线重连信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgBroadcastDataPara
    {
        /// <summary>
        /// The 2-byte length and 32-byte buffer fill the first 34 bytes, putting the result code at
        /// offset 34.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        /// <summary>
        /// Nested TShowKey inline at offset 38; its layout, declared elsewhere, fixes where every
        /// later field lands.
        /// </summary>
        public TShowKey stShowKey;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStartSeq;//本次开始
        /// <summary>
        /// Count for the fixed 100-entry astShowFragment array.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowFragmentNum;//包个数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public TShowFragment[] astShowFragment;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iIsSplitPkg; //标志是否分包：0表示不分包(默认)；非0表示分包  
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iLastSeq;//上次最终位置
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iCurRound;//当前回合数
        public TShowSrc showSrc;//SNG时返回回合权限比赛阶段
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNeedVoiceRoomStatus;//表示是否需要语音房的状态
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iVoiceRoomStatusNum;//语音房信息个数
        /// <summary>
        /// Fixed 16 entries counted by iVoiceRoomStatusNum; a separate single WQVoiceRoomStatus
        /// follows the array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public WQVoiceRoomStatus[] astVoiceRoomStatus;
        public WQVoiceRoomStatus stStatus;
    }

    /// <summary>
    /// 广播列表页
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgBroadcastList
    {
        /// <summary>
        /// No MarshalAs here, but Int16 marshals as 2 bytes anyway, so the length keeps the same
        /// size as in the sibling structs.
        /// </summary>
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameID;
        /// <summary>
        /// Count for the fixed 8-entry astFetchResult array.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowTypeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public TFetchResult[] astFetchResult;//Array of STFetchResult
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iIsSplitPkg; //标志是否分包：0表示不分包(默认)；非0表示分包  
    }

    /// <summary>
    /// 广播列表页
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgBroadcastList1
    {
        /// <summary>
        /// 5 × 10000 gives a 50,000-byte inline buffer that is the whole struct; nothing records
        /// how much of it is used.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5 * 10000)]
        public byte[] szResultStr;//[5*10k];
    }

    /// <summary>
    /// 广播聊天
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgBroadcastTalkPara
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        /// <summary>
        /// Used bytes of szResultStr, which holds 128.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultStrLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szResultStr;

        /// <summary>
        /// Follows the 128-byte buffer at offset 170.
        /// </summary>
        public TShowKey stShowKey;
        /// <summary>
        /// Without a MarshalAs attribute an Int32 still marshals as 4 bytes, here at the end of the
        /// struct.
        /// </summary>
        public Int32 iNowTime;
    }

    /// <summary>
    /// Key, start sequence, fragment count and 100 fragments in the same order as in
    /// T2UMsgBroadcastDataPara, without the transparent header or result code in front.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyBroadcastDataPara
    {
        public TShowKey stShowKey;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStartSeq;//本次开始
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowFragmentNum;//包个数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public TShowFragment[] astShowFragment;
    }
    /// <summary>
    /// 通知广播离开
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgLeaveBroadcastPara
    {
        /// <summary>
        /// Transparent length, 32-byte buffer and result code take 38 bytes before the key.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;

        public TShowKey stShowKey;
    }

    /// <summary>
    /// Key and player record come first, both declared elsewhere, then target, type, talk ID, a
    /// 2-byte length, a 1024-byte message and a time value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyBroadcastTalkPara
    {
        public TShowKey stShowKey;
        public TPlayerInfo stPlayerInfo;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwDstUin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iTalkID;
        /// <summary>
        /// Bounds szMsg; the buffer is always 1024 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nMsgLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] szMsg;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNowTime;
    }

    /// <summary>
    /// 8 bytes: two 4-byte integers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgMailNum
    {
        [MarshalAs(UnmanagedType.I4)]
        public int nServerTag;

        [MarshalAs(UnmanagedType.I4)]
        public int nMsgNum;
    }

    /// <summary>
    /// Carries two counts ahead of the fixed 32-slot astDateList; the array length stays 32
    /// whatever either count says.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFetchDateList
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nResultID;

        public TUsrBaseInfo_Ex stUsrInfo;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iDateListTotalNum;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iDateListNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public TDateExt[] astDateList;
    }

    /// <summary>
    /// A 2-byte result followed by three nested records declared elsewhere, laid out back to back.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGenerateDateInfo
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nResultID;

        public TUsrBaseInfo_Ex stUsrBaseInfo;

        public TDateDetailInfo_Date stDateInfo;

        public TDateSvrInfoDef_Date stDateSvrInfo;
    }

    /// <summary>
    /// 从回合权限服务器获取棋局
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFetchPlayerChess
    {
        /// <summary>
        /// 4-byte result, 2-byte description length, 128-byte description, then the fetch type and
        /// two counted arrays of five entries each.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nDescLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szDesc;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwFetchType;//查询的方式进入，按时间（0），胜率（1），成就（2）
        /// <summary>
        /// Count for astChessTitle, which always has 5 slots.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessTitleNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public MsgQueryChessTitle[] astChessTitle;//[5];
        /// <summary>
        /// Count for astChessSgf, which also has 5 slots.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessSgfNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public MsgQueryChessSgf[] astChessSgf;// [5];
    }

    /// <summary>
    /// An 8-byte ID at offset 0, seven 4-byte fields, the two-entry player array, then result, game
    /// type, description length, a 128-byte description and a final 4-byte length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgQueryChessTitle
    {
        [MarshalAs(UnmanagedType.I8)]
        public UInt64 ullChessID;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessType; //种类：CHESS_SPECIAL_TYPE(0:无特殊,可重复异常 <0xFFFFFFFF围棋\王者棋),1:官方棋谱（天士力,官方免费对局,其他类型...）2:UGC实况
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessTime; //时间

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessRule; //规则

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessLine; //线数：9X9/13X13/19X19

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlayTotalTime;//对局时间

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iMathID;//棋局id

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlayerNum;
        /// <summary>
        /// Begins at offset 36 (8 + 7 × 4) and always has two entries; iPlayerNum is its count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public MsgQueryChessPlayer[] astPlayer;//[2]

        /*****棋局其他信息，*************/
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iPlayResult;


        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameType;//游戏类型

        /// <summary>
        /// Used bytes of szChessDesc, at most 128.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessDescLen;//主题长度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szChessDesc;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessSgfLen;
    }

    /// <summary>
    /// 获取本地收藏的棋局
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MsgQueryFavoriteChess
    {
        /// <summary>
        /// 36 bytes: an 8-byte ID, three 4-byte fields and a 16-byte label whose used length is
        /// iChessLabelLen.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public UInt64 ullChessID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iFavoriteTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iChessLabelLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] szChessLabel;
    }

    /// <summary>
    /// 添加收藏
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgAddFavoriteChess
    {
        /// <summary>
        /// 134 bytes: a 4-byte result, a 2-byte length at offset 4 and a 128-byte description at
        /// offset 6.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nDescLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szDesc;

    }

    /// <summary>
    /// 取消收藏
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgCancelFavoriteChess
    {
        /// <summary>
        /// Same 134-byte layout as T2UMsgAddFavoriteChess.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nDescLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] szDesc;
    }

    /// <summary>
    /// 消息广播页
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgHomePageBroadcastList
    {
        /// <summary>
        /// Unlike most structs here, the transparent length and 32-byte buffer come last, after the
        /// 30-entry astShowInfo, so their offsets depend on the size of TShowInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStartIndex;
        /// <summary>
        /// Count for the fixed 30 slots; iStartIndex and iShowInfoTotalNum are separate values
        /// around it.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowInfoNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public TShowInfo[] astShowInfo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iShowInfoTotalNum;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iIsSplitPkg; //标志是否分包：0表示不分包(默认)；非0表示分包  
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
    }

    /// <summary>
    /// 分蛋子数据回包,厄运草版本
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgGiveDonnerPara
    {
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nResultID;
        /// <summary>
        /// The transparent buffer here is 256 bytes, not the 32 used by the broadcast structs, so
        /// the two header layouts are not interchangeable.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public UInt32 dwUin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iAccountType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iLeftNum;//玩家当前剩余蛋数
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iMaxNum;//玩家蛋数量上限
        /// <summary>
        /// Count for the fixed 60-entry astDonnerInfo array.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iNodeNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public TDonnerInfo[] astDonnerInfo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserver;
    }

    /// <summary>
    /// 推荐棋局列表
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgFetchShowInfoPara
    {
        /// <summary>
        /// Result and key first, then status fields, a 256-byte tips buffer counted by iTipsLen,
        /// the round, transparent data, a version and a nested TShowSrc at the end.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iResultID;
        public TShowKey stShowKey;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iOnline;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iStatus;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iTipsLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szTips;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iCurRound;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] szTransparent;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iVersion;
        public TShowSrc stShowSrc;
    }


    /// <summary>
    /// AI初始化信息, 回t2u消息
    /// CMD: UI2TMSG_AI_INIT
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgAIServerInit
    {
        /// <summary>
        /// ENO_OK 成功 ENO_FAILURE 失败
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iEno;

        /// <summary>
        /// uin, 需要和请求的运营平台uin一致
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint dwUin;

        /// <summary>
        /// 游戏类型，请参考GAME_ID_T
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameTag;

        /// <summary>
        /// 序列ID, 需要和请求的一样
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSeq;

        /// <summary>
        /// Reserved 4 bytes close the 20-byte block; the four fields before it sit at offsets 0, 4,
        /// 8 and 12.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve0;
    }

    /// <summary>
    /// AI玩家落子操作
    /// CMD: UI2TMSG_AI_PLAYER_MOVE
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgAIPlayerMove
    {
        /// <summary>
        /// ENO_OK 成功 ENO_FAILURE 失败
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iEno;

        /// <summary>
        /// uin, 需要和请求的运营平台uin一致
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint dwUin;

        /// <summary>
        /// 游戏类型，请参考GAME_ID_T
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameTag;

        /// <summary>
        /// 第几回合
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iRound;

        /// <summary>
        /// 玩家落子颜色
        /// </summary>
        public byte chColor;

        /// <summary>
        /// 落子x坐标
        /// </summary>
        public byte X;

        /// <summary>
        /// 落子y坐标
        /// </summary>
        public byte Y;

        /// <summary>
        /// 是否亮子0或1
        /// </summary>
        public byte chFlag;

        /// <summary>
        /// 序列ID, 需要和请求的一样
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSeq;

        /// <summary>
        /// The four single-byte fields before iSeq sit at offsets 16 to 19, so iSeq lands at 20 and
        /// these reserves occupy 24 to 39, making the block 40 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve0;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve1;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve2;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve3;
        
    }

    /// <summary>
    /// 设置游戏信息
    /// CMD: UI2TMSG_AI_SET_GAMEINFO
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgAISetGameInfo
    {
        /// <summary>
        /// ENO_OK 成功 ENO_FAILURE 失败
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iEno;

        /// <summary>
        /// uin, 需要和请求的运营平台uin一致
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public uint dwUin;

        /// <summary>
        /// 游戏类型，请参考GAME_ID_T
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iGameTag;

        /// <summary>
        /// 序列ID, 需要和请求的一样
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iSeq;

        /// <summary>
        /// Same 20-byte layout as T2UMsgAIServerInit: result, account, game tag, sequence and this
        /// reserve.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iReserve0;

    }

    /// <summary>
    /// GM判定信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgJudgement
    {
        /// <summary>
        /// 796 bytes in all: six 4-byte values, three of them 32-bit floats, then a 2-byte length
        /// with a 512-byte status buffer and a 2-byte length with a 256-byte transparent buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iBoardSize; //棋盘大小
        /// <summary>
        /// Marshalled as R4, a 32-bit IEEE float, so halves such as 6.5 are stored exactly.
        /// </summary>
        [MarshalAs(UnmanagedType.R4)]
        public float fKomi;
        [MarshalAs(UnmanagedType.R4)]
        public float fBlackPoints;
        [MarshalAs(UnmanagedType.R4)]
        public float fWhitePoints;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iBlackCapture;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 iWhiteCapture;
        /// <summary>
        /// Used bytes of szStatusString, which begins at offset 26.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nStatusStringLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] szStatusString;
        /// <summary>
        /// Starts at offset 538; szTransparent follows at 540 and ends the block at 796.
        /// </summary>
        [MarshalAs(UnmanagedType.I2)]
        public Int16 nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szTransparent;
    }

}
