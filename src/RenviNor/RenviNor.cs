/*
 * Declares fixed-layout message structs and the integer enums used alongside them, so that they
 * can be copied to and from unmanaged memory with System.Runtime.InteropServices marshaling. Every
 * struct uses Sequential layout with Pack = 1, so fields sit in declaration order with no padding,
 * and the marshaled size is the plain sum of the field sizes. Most structs open with an int cmdId,
 * followed by scalars and inline ByValArray buffers whose element count is fixed by SizeConst.
 * Many buffers follow a length field that the caller sets, and nothing in these types checks it
 * against the buffer capacity. The file holds no methods or state.
 */
using System.Runtime.InteropServices;

namespace RenviNor {
	/// <summary>
	/// Fields up to stOperateInfo take 4 + 4 + 16 + 6 × 4 = 48 bytes, so stOperateInfo starts at
	/// offset 48 and the total size is 48 plus the marshaled size of OperateInfo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgOperateFriend {
		public int cmdId;
		public int iTransparentLength;
		/// <summary>
		/// The managed array needs 16 elements to marshal, and iTransparentLength should stay
		/// within 0..16.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] szTransparentBuffer;
		public int iOperateType;
		public uint dwRelationId;
		public uint dwRequesterUin;
		public uint dwRequesterAccountType;
		public uint dwRecipientUin;
		public uint dwRecipientAccountType;
		public OperateInfo stOperateInfo;
	}

	/// <summary>
	/// Size is 10 × 4 + (2 + 128) + (2 + 128) + (2 + 1024) + 4 = 1330 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgPersonInfoReq {
		public int cmdId;
		public int llQueryFlag;
		public uint dwSrcUin;
		public uint dwDstUin;
		public int iSrcAccountType;
		public int iSrcClientType;
		public int iDstAccountType;
		public int iDstClientType;
		public int iGameId;
		public int iResver;
		/// <summary>
		/// Each short length here describes the byte buffer right after it and is meaningful only
		/// up to that buffer's SizeConst (128, 128 and 1024).
		/// </summary>
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] szTransparent;
		public short nOpenIDLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] szOpenID;
		public short nAccessTokenLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szAccessToken;
		public uint dwUid;
	}

	/// <summary>
	/// Size is 4 + 2 + 30 = 36 bytes, and szDateID starts at offset 6.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQueryDateInfo {
		public int cmdId;
		public short nDateIDLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public byte[] szDateID;
	}

	/// <summary>
	/// Size is seven 4-byte fields, 28 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQueryFavoriteChess {
		public int cmdId;
		public int iAccountType;
		public int iClientType;
		public int iGameID;
		public uint dwFetchType;
		public int iStartIndex;
		public int iStepNum;
	}

	/// <summary>
	/// Size is 10 × 4 + 16 = 56 bytes; unlike most buffers in this file, QueryKey's length is a
	/// 4-byte int.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQueryPlayerChess {
		public int cmdId;
		public int iAccountType;
		public int iClientType;
		public int iGameID;
		public uint dwQueryFlag;
		public int iBeginTime;
		public int iEndTime;
		public int iStartIndex;
		public int iStepNum;
		public int iQueryKeyLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] QueryKey;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQuerySendDonner {
		public int cmdId;
		/// <summary>
		/// Each uint element marshals as 4 bytes, so the array takes 240 bytes and the struct 244.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)] public uint[] mUin;
	}

	/// <summary>
	/// Size is 4 + 2 + 256 + 4 + 4000 + 1 + 64 = 4331 bytes; iQueryUinNum counts used Uin slots (at
	/// most 1000) and bElementFieldNum used ElementFieldID slots (at most 16).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQuerySingleMirror {
		public int cmdId;
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szTransparent;
		public int iQueryUinNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)] public uint[] Uin;
		/// <summary>
		/// A single byte, so with Pack = 1 ElementFieldID starts at the odd offset 4267.
		/// </summary>
		public byte bElementFieldNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public int[] ElementFieldID;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgQuickEnterGame {
		public int cmdId;
		public int sceneId;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgRelationRankExtInfo {
		public int cmdId;
		public uint dwGameID;
		/// <summary>
		/// With Pack = 1 nUserNum sits at offset 16 and astUserInfo at offset 18, not aligned to 4.
		/// </summary>
		public long llQueryFlag;
		public short nUserNum;
		/// <summary>
		/// Total size is 18 bytes plus 100 times the marshaled size of TUserInfo; nUserNum says how
		/// many of the 100 entries are filled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
		public TUserInfo[] astUserInfo;
	}

	/// <summary>
	/// Size is 894 bytes: five length-prefixed buffers (256, 40, 256, 256 bytes and 10 ints) plus
	/// the scalars between them; each short length precedes the buffer it describes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgRelationRankPara {
		public int cmdId;
		public short nM_shTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szM_ucTransparent;
		public short nM_shOpenIDLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)] public byte[] szM_abOpenID;
		public short nM_shAccessLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szM_abAccessToken;
		public uint dwM_unUin;
		public short nM_shSkeyLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szM_abSkey;
		public int iM_iAccountType;
		public int iM_iClientType;
		public int iM_iGameID;
		public short nRelationIDNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public int[] RelationIDs;
		public int iM_iRankID;
		public int iM_iStartIndex;
		public int iM_iShowNum;
		public int iM_iReserver;
	}

	/// <summary>
	/// Six 4-byte fields, 24 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgReqAIMoveReq {
		public int cmdId;
		public uint dwUin;
		public int iGameTag;
		public int iRound;
		public int iSeq;
		public int iReserve0;
	}

	/// <summary>
	/// Size is 4 + 4 + 1024 = 1032 bytes; szDate has no length field of its own.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgReqRSAEncode {
		public int cmdId;
		public int type;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szDate;
	}

	/// <summary>
	/// Size is 4 + 4 + 1024 + 256 = 1288 bytes; text goes in as raw bytes, so the caller encodes it
	/// and keeps it within each buffer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSDKLogMessage {
		public int cmdId;
		public int nLogLevel;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] byLogMessage;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] byModuleType;
	}

	/// <summary>
	/// Holds only the command id, 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSceneOnlineNodeEx {
		public int cmdId;
	}

	/// <summary>
	/// Size is 5 × 4 + 16 + 2 + 32 + 4 = 74 bytes; iKeyNum should stay within the 4 Key slots and
	/// nTransparentLen within 32.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSearchBroadcast {
		public int cmdId;
		public int iGameID;
		public int iShowType;
		public int iSearchType;
		public int iKeyNum;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public int[] Key;
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] szTransparent;
		public int iVersion;
	}

	/// <summary>
	/// Size is 4 + 4 + 1024 + 128 + 128 = 1288 bytes, with no length fields for the three buffers.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSendFeedBackReq {
		public int cmdId;
		public int nFid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szContent;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] szIP;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] szInfo;
	}

	/// <summary>
	/// Size is 4 + 4 + 4 + 1024 = 1036 bytes; tssDataLen should not exceed 1024.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSendSafeSDK {
		public int cmdId;
		public int iOperationType;
		public int tssDataLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szTssDataBuffer;
	}

	/// <summary>
	/// Size is 8268 bytes: 60 bytes of settings, 4096 for RoundSeq, 4 × 1024 for the byte sequences
	/// and 16 for the trailing ints.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSetGameInfoReq {
		public int cmdId;
		public uint dwUin;
		public int iGameTag;
		public int iClientType;
		/// <summary>
		/// A 4-byte IEEE single, so fractional values such as 6.5 travel unchanged.
		/// </summary>
		public float fKomi;
		public short nBasicSecond;
		public short nByoyomiSecond;
		public short nHandicapNum;
		/// <summary>
		/// The eight single-byte settings occupy offsets 26 through 33.
		/// </summary>
		public byte chAllowOverTimes;
		public byte chAllowTakeBack;
		public byte chAllowDraw;
		public byte chAllowPositionalJudgement;
		public byte chRule;
		public byte chAILevel;
		public byte chBoardSize;
		public byte chColor;
		public int iAccountType;
		public int iSeq;
		public int iReserve00;
		public int iReserve01;
		public int iReserve02;
		public int iReserve03;
		/// <summary>
		/// One short count precedes five arrays that all hold 1024 entries.
		/// </summary>
		public short nMoveSeqLen;
		/// <summary>
		/// RoundSeq holds ints, so it takes 4096 bytes while each following sequence takes 1024.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public int[] RoundSeq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szColorSeq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szXSeq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szYSeq;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)] public byte[] szFlagSeq;
		public int iReserve0;
		public int iReserve1;
		public int iReserve2;
		public int iReserve3;
	}

	/// <summary>
	/// Size is 4 + 1 + 1 + 5 × 129 + 1025 + 4 = 1680 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSetLoginInfo {
		public int cmdId;
		/// <summary>
		/// Signed, so its range is −128..127, while SourceType is 0..255.
		/// </summary>
		public sbyte loginType;
		public byte SourceType;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] appId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] openId;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1025)] public byte[] accessToken;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] pf;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] pfKey;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 129)] public byte[] qqPayToken;
		public int nChannelId;
	}

	/// <summary>
	/// Unlike most structs here, it begins with dwResultID rather than cmdId; the size is 4 + 4 +
	/// 512 = 520 bytes, and nResultStrLen should stay within 512.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgSitdownResult {
		public int dwResultID;
		public int nResultStrLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)] public byte[] szResultStr;
	}

	/// <summary>
	/// Size is 4 + 2 + 128 + 7 × 4 = 162 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgTTWQCheckLimit {
		public int cmdId;
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] szTransparent;
		public uint dwUin;
		public int iAccountType;
		public int iClientType;
		public int iGameId;
		public int iType;
		public uint dwKey;
		public int iPayForLimit;
	}

	/// <summary>
	/// Size is 4 + 2 + 256 + 4 × 4 + 2 + 20480 = 20760 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgTransToClientMsg {
		public int cmdId;
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] szTransparent;
		public int iGameID;
		public int iClientType;
		public int iServiceTag;
		public uint dwRecvUin;
		/// <summary>
		/// A short reaches 32767, enough to describe the full 20480-byte szMsg.
		/// </summary>
		public short nMsgLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20480)] public byte[] szMsg;
	}

	/// <summary>
	/// Size is 4 + 4 + 128 = 136 bytes; nCount should stay within the 32 nID slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TMsgUpdateFitonitemReq {
		public int cmdId;
		public int nCount;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public int[] nID;
	}

	/// <summary>
	/// Holds only the command id, 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TQueryNetType {
		public int cmdId;
	}

	/// <summary>
	/// Size is 4 + 2 + 30 + 4 + 4 = 44 bytes; nTransLen should stay within 30.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct U2TReqOnlineTotalNumber {
		public int cmdId;
		public short nTransLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] public byte[] szTransBuff;
		public int iGameID;
		public int iAccountType;
	}

	/// <summary>
	/// Values are explicit and grouped by tens (10, 20–23, 30–32, 60–63, then 89), so stepping from
	/// one member to the next by incrementing does not work.
	/// </summary>
	public enum USER_EPORTED {
		EPORTED_USER_PERSPNAL_CLICK = 10,
		EPORTED_USER_SETTING_CLICK = 20,
		EPORTED_SETTING_SOUND = 21,
		EPORTED_NUMBER_HAND_CLICK = 22,
		EPORTED_OPERATIO_SWITH = 23,
		EPORTED_TREND_CLICK = 30,
		EPORTED_COUNTER_CLICK = 31,
		EPORTED_GIVEUP_CLICK = 32,
		EPORTED_CHESSBOOKLIST_CLICK = 60,
		EPORTED_LIVE_CLICK = 61,
		EPORTED_CHESSBOOK_CLICK = 62,
		EPORTED_LIVETRY_CLICK = 63,
		EPORTED_SHAREORTREND = 89,
	}

	/// <summary>
	/// Every member has an explicit value, all distinct, from 1 to 2100 with gaps; source order is
	/// not numeric order (SearchBroadcast = 290 is listed before CGISend = 260). Reordering members
	/// renumbers nothing, but C# accepts a repeated value silently, so a new member needs an unused
	/// number.
	/// </summary>
	public enum UnityToTSDK {
		Initialize = 1,
		UnInitialize = 2,
		ReSet = 3,
		CtLogin = 4,
		AuthSuccess = 5,
		AuthFailed = 6,
		SetLoginInfo = 7,
		GameLoginBegin = 8,
		QuickEnterGame = 9,
		ReEnterGameByQuick = 10,
		UnLockToReLoginMainsvr = 11,
		ReqEnterInterrupt = 12,
		ReqLeaveInterrupt = 13,
		ReqEnterRoom = 14,
		QueryLockStage = 15,
		ReqVersion = 20,
		ReqGameOnlineNumber = 30,
		ReqDownloadCfgIni = 50,
		ReqGetUpdateURL = 61,
		ReqEnterPrivateRoom = 80,
		ReqQueryDateInfo = 81,
		ReqInvite = 83,
		ReqSit = 100,
		ReqReady = 101,
		ReqLeaveRoom = 102,
		ReqReplay = 103,
		ReqStandUp = 104,
		ReqReconn = 110,
		CheckMobileUserInfo = 114,
		CheckPCUserInfo = 115,
		ReqSitNormRoom = 120,
		BeanAndDiamond = 199,
		ReqRankList = 200,
		GoodsPay = 201,
		FetchMyItem = 203,
		OpenChest = 205,
		FitonItem = 207,
		PersonInfo = 220,
		Judgement = 221,
		AIServerInit = 230,
		AIPlayerMove = 231,
		AILeaveGame = 232,
		ReqAIMove = 233,
		AISetGameInfo = 234,
		QueryPlayerChess = 245,
		FetchPlayerChess = 246,
		QueryFavoriteChess = 247,
		AddFavoriteChess = 248,
		CancelFavoriteChess = 249,
		FuPanGetCurChess = 250,
		FuPanDownloadCurChess = 251,
		BroadcastList = 252,
		BroadcastData = 253,
		LeaveBroadcast = 255,
		BroadcastTalk = 256,
		FetchShowInfo = 258,
		SearchBroadcast = 290,
		CGISend = 260,
		CGIGetDiamond = 261,
		CGIBuyItembyDiamond = 262,
		CGIMailReaded = 265,
		CGIJudgeSituation = 270,
		CGIQueryPCChessManual = 271,
		CGIDownloadPCChessManual = 272,
		CGIQeruyChessPlayerInfo = 273,
		TXWQPlayerLoginByOpenQQ = 274,
		CGIRegisterPlayerInfo = 275,
		CGICheckRegisterName = 276,
		CGICheckAutoRegisterName = 277,
		CGIGetStudyProgress = 280,
		CGIPsuhStudyProgress = 281,
		CGIGetChessHeaderUrl = 285,
		CGIGetPCPlayerHeaderUrl = 286,
		CGISelectDan = 287,
		CGIRegisterSelectDan = 288,
		PushGuideLearnProgress = 295,
		SendGameMessage = 300,
		SendChatMessage = 301,
		SendFeedBack = 310,
		SendSafeSDK = 330,
		FetchHomeBroadCast = 340,
		SendLogMessage = 400,
		QueryFreeLimit = 410,
		CgiSendBeanReq = 500,
		ReqQuerySendBean = 501,
		ReqMailNum = 600,
		ReqMessageInfo = 601,
		ReqMessageReaded = 602,
		ReqMessageChange = 603,
		CGIReportingData = 650,
		CGIGivenDonner = 690,
		CGIRevDonner = 691,
		CGIMsgBox = 692,
		CGIRevAllDonner = 693,
		CGIBestRank = 694,
		RelationRank = 700,
		FetchRelationChain = 701,
		GiveDonnerPara = 702,
		RelationRankExtInfo = 703,
		OnlineListExt = 711,
		FetchDateList = 712,
		OperateFriend = 720,
		FetchFriendRequest = 721,
		FriendOperateSwitch = 722,
		TransToClientMsg = 730,
		QuerySingleMirror = 735,
		CGI_RSA_SEND = 800,
		Get_RSA_ENCODE = 801,

		ReqNetType = 910,
		REQ_OnlineTotalNumber = 920,
		REQ_CGI_CallGM = 1000,
		REQ_CGI_CallGMUncivilizedLanguage = 1001,
		REQ_CGI_BeeSupport = 1100,
		TSDK_REQ_BeeSupportSHA1 = 1101,
		CS_TSDK_Upload_Register_UserName = 1150,
		CGIRequest2PlayerInfo = 1200,
		CGIRequestBetHistory = 1201,
		CGIRequestMobileBetAwardFirstTime = 1202,
		CGIDownloadPCChessRichCommentManual = 1203,

		CS_LOUTSMSG_VOICEROOMDATA = 2100,
	}

	/// <summary>
	/// No cmdId; six uints put tszSceneName at offset 24, for 84 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct _SceneOnlineNodeEx {
		public uint unSceneID;
		public uint unOnline;
		public uint unLowLimit;
		public uint unUpLimit;
		public uint unRecommendLow;
		public uint unRecommendUp;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)] public byte[] tszSceneName;
	}

	/// <summary>
	/// Implicitly numbered 0..4, so inserting a member shifts the values of those after it.
	/// </summary>
	public enum enMessageChange {
		ST_DIAMOND = 0,
		ST_BEAN,
		ST_BEAN_DIAMOND,
		ST_MAIL_SYSTEM,
		ST_MAIL_FRIEND,
	}

	/// <summary>
	/// The values are distinct bits (1, 2, 4), so a status can carry several of them joined with |.
	/// </summary>
	public enum enMsgStat {
		ST_MSG_UNREAD = 1,
		ST_MSG_READ = 2,
		ST_DONNER_REVED = 4,
	}

	public enum enNotifyType {
		NOTIFY_REQUEST_FRIEND = 1,
		NOTIFY_ADD_FRIEND_SUCCESS = 2,
		NOTIFY_ADD_FRIEND_REJECT = 3,
	}

	public enum enShowType {
		ST_ALL = 0,
		ST_TIPS = 1,
		ST_MSGBOX = 2,
		ST_RUND_AD = 3,
	}

	/// <summary>
	/// With no access modifier this enum is internal to its assembly; each member is one bit,
	/// tested with (value &amp; (int)mask) != 0.
	/// </summary>
	enum enu_QQVIP_MASK : int {
		ENU_QQ_VIP_MASK = 0x00000001,
		ENU_QQ_VIP4YEAR_MASK = 0x00000002,
		ENU_QQ_VIP4SUPER_MASK = 0x00000004,
	}

	/// <summary>
	/// Contiguous values 0..6.
	/// </summary>
	public enum eumCALLGAMEUICMD {
		eumCallGameUICmdNormal = 0,
		eumCallGameUICmdInrCanUpdate = 1,
		eumCallGameUICmdCanUpdate = 2,
		eumCallGameUICmdMustUpdate = 3,
		eumCallGameUICmdInrMustUpdate = 4,
		eumCallGameUICmdNotUpdate = 5,
		eumCallGameDumplicateLockFail = 6,
	}

	/// <summary>
	/// The string fields have no MarshalAs, so they marshal as pointers rather than inline buffers;
	/// this struct is not blittable, and its size does not follow from fixed buffers like the
	/// others.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct rankinfo {
		public string nick;
		public string picurl;
		public int gamenum;
		public long value;
		public int rank;
		public string extinfo;
		public uint uin;
		public int accounttype;
		public int clienttype;
		public short vip;
		public short gamecenter;
	}
}
