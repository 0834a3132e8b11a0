/*
 * Declares the Apollo namespace's shared contracts: service interfaces built on
 * IApolloServiceBase, callback delegates for network, payment, group, location and push events,
 * code enums, and structs laid out for native interop. No logic runs here; implementations of
 * these interfaces supply the behavior. The Tdir and QueryValue structs carry MarshalAs
 * attributes, so their strings are marshalled as native char pointers and their byte buffers as
 * inline fixed-size arrays. The DNS client interface is configured through setters and Init,
 * queried with a ProcessQueryResult callback, and also exposes Poll with a timeout.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;  //for marshal string

namespace Apollo
{
	/// <summary>
	/// Values come from declaration order, so OnDataRecvedProc is 0 and OnUdpDataRecvedProc is 1;
	/// inserting or reordering members changes them.
	/// </summary>
	public enum MethodID
	{
		OnDataRecvedProc,
		OnUdpDataRecvedProc
	};

	// the response callback
	public delegate void OnRespondHandler( IApolloHttpResponse rsp, ApolloResult rst);	

	public delegate void RecvedDataHandler();
	public delegate void RecvedUdpDataHandler();


	/// <summary>
	/// Requests are created against a given connector and handed back through ReleaseRequest, which
	/// reports an ApolloResult; Update takes no arguments.
	/// </summary>
	public interface IApolloHttpClient {
		IApolloHttpRequest CreateRequest(IApolloConnector connector);
		ApolloResult ReleaseRequest(IApolloHttpRequest request);
		void Update();
	};

	public interface IApolloResLoaderService : IApolloServiceBase {
		/// <summary>
		/// The new() constraint lets an implementation create each record itself; the bool reports
		/// success, and records is passed by ref to receive the loaded list.
		/// </summary>
		bool LoadTdrBin<T>(byte[] assetBuffer,ref List<T>records) where T : ApolloTdr.NonTlv.tsf4g_csharp_interface, new();

		bool GetRecordByIndex<T>(string filePath, int index,ref T record) where T : ApolloTdr.NonTlv.tsf4g_csharp_interface, new();

		/// <summary>
		/// Batch form of the lookup above: takes a list of indexes and returns the matching records
		/// through the ref list.
		/// </summary>
		bool GetRecordByIndex<T>(string filePath, List<int> indexs,ref List<T> records) where T : ApolloTdr.NonTlv.tsf4g_csharp_interface, new();
	};
	
	
	public delegate void TalkerMessageHandler<T>(object request, TalkerEventArgs<T> e) where T : ApolloTdr.IUnpackable;
	
	/// <summary>
	/// The receipt is passed by ref so the handler can fill it in; it must be TLV-packable while
	/// the response must be TLV-unpackable.
	/// </summary>
	public delegate void TalkerMessageWithReceiptHandler<TResp, TReceipt>(TResp resp, ref TReceipt receipt) where TResp : ApolloTdr.IUnpackable where TReceipt : ApolloTdr.IPackable;
	public delegate void TalkerMessageWithoutReceiptHandler<TResp>(TResp resp) where TResp : ApolloTdr.IUnpackable;
	
	public interface IMessageRequest
	{
		/// <summary>
		/// Returns an int code and reports the bytes consumed through usedSize; size bounds how
		/// much of buffer may be used.
		/// </summary>
		int pack(ref byte[] buffer, int size, ref int usedSize);
	}
	public interface IMessageResponse
	{
		int unpack(ref byte[] buffer, int size, ref int usedSize);
	}

	/// <summary>
	/// No explicit values, so READ_CALENDAR is 0 and each later member counts up by one.
	/// </summary>
	public enum SystemPermission
	{
		READ_CALENDAR,		 //读取日历提醒
		WRITE_CALENDAR,		 //添加或修改日历提醒
		CAMERA,
		READ_CONTACTS,
		WRITE_CONTACTS,
		GET_ACCOUNTS,
		ACCESS_FINE_LOCATION,
		ACCESS_COARSE_LOCATION,
		RECORD_AUDIO,
		READ_PHONE_STATE,
		CALL_PHONE,
		READ_CALL_LOG,
		WRITE_CALL_LOG,
		ADD_VOICEMAIL,
		USE_SIP,
		PROCESS_OUTGOING_CALLS,
		BODY_SENSORS,
		SEND_SMS,
		RECEIVE_SMS,
		READ_SMS,
		RECEIVE_WAP_PUSH,
		RECEIVE_MMS,
		READ_EXTERNAL_STORAGE,
		WRITE_EXTERNAL_STORAGE
	};



	public struct TreeCommonData
	{
		public int ispCode;
		public int provinceCode;
	};

	/// <summary>
	/// Numbers are explicit from 0 to 34; NONE is 0, which is also the default value of an unset
	/// IspCode field.
	/// </summary>
	public enum IspCode
	{
		NONE = 0 ,
		CTC = 1 ,  // 	中国电信
		CNC = 2 ,	//中国网通
		CERNET = 3 ,	//中国教育网
		BJDXT = 4 ,	// 北京电信通425项目
		MOBILE = 5 ,	//中国移动
		TIETONG = 6 ,	//中华铁通
		TOPWAY = 7 ,	//中国长城宽带
		UNIVERSITY = 8 ,	//大学优惠
		FOUNDERBN = 9 ,	//方正宽带
		GWBN = 10,
		PCCW = 11 ,  //	PCCW（中國香港）
		BGCTV = 12 ,	//CTV（香港）
		CTM = 13 ,	//CTM（中国澳门）
		FTG = 14 ,	//FTG (中国台湾）
		SMARTONE = 15 ,	//SMARTONE（中國香港）
		OCN = 16 ,	//OCN（日本）
		NEWWORLDTEL = 17 ,	//NEWWORLDTEL（中国香港）
		WHARFTT = 18 ,	//WHARFTT（中国香港）
		CITYTEL = 19 ,	//CITYTEL（中国香港）
		ICABLE = 20 ,	//I-CABLE（中国香港）
		CNLINK = 21 ,	//CNLINK（中国香港）
		CITICPACIFIC = 22 ,	//CITICPACIFIC（中国香港）
		HUTCHISONTEL = 23 ,	//HUTCHISONTEL（中国香港）
		CONSULTLINK = 24 ,	//CONSULTLINK（中国香港）
		NOVA = 25 ,	//NOVA（中国香港）
		PACNET = 26 ,	//PACNET（中国香港）
		NEWNETWORK = 27 ,	//NEWNETWORK（中国香港）
		DYX = 28 ,	//DYX（中国台湾）
		SUNNYVISION = 29 ,	//SUNNYVISION（中国台湾）
		EVEROKGROUP = 30 ,	//EVEROKGROUP（中国台湾）
		SINGTEL = 31 ,	//SINGTEL（新加坡）
		QVSP = 32 ,	//QVSP（美国）
		INFOTECH = 33 ,	//INFOTECH（美国）
		CHINATEL = 34 ,	//CHINATEL（中国台湾）
	};
	
	// 服务器标记类型
	public enum SvrFlag
	{
		/// <summary>
		/// NoFlag is 0, so a default SvrFlag means no flag.
		/// </summary>
		NoFlag 	= 0,//无标志
		New		= 1,//新开
		Recommend	= 2,//推荐
		Hot		= 3,//爆满
	};

	/// <summary>
	/// Codes start at 100 and run to 107, kept apart from small numeric results.
	/// </summary>
	internal enum LoginErrCode
	{
		NeedCheckPic		= 100,	//需要显示验证码
		TcpConnectFailed	= 101,	//TCP连接失败
		SendDataError		= 102,	//发送数据失败
		GetResponseError	= 103,	//接收数据失败
		ParseResponseError	= 104,	//解包协议出错
		ReplycodeError		= 105,	//服务器返回错误码
		UnknowError			= 106,	//未知错误
		HttpGetFailed		= 107,	//HttpGet失败
	};

	public interface IApolloSystemService : IApolloServiceBase
	{
		int CheckPermission(SystemPermission permission);
		bool IsDeviceRooted();
		string GetUUID();
		string GetIDFA();
	};

	/// <summary>
	/// NotReachable is 0, so an uninitialised NetworkState reads as not reachable.
	/// </summary>
	public enum NetworkState
	{
		NotReachable = 0,
		ReachableViaWWAN = 1,
		ReachableViaWiFi = 2,
		ReachableViaOthers = 3,
	};

	public delegate void NetworkStateChanged(NetworkState state);

	public interface IApolloNetworkService : IApolloServiceBase
	{

		event NetworkStateChanged NetworkChangedEvent;
		NetworkState GetNetworkState();

		DetailNetworkInfo GetDetailNetworkInfo();

	}


	public delegate void RouteChangedEventHandler(ulong serverId);
	public delegate void ReconnectEventHandler(ApolloResult result);
	public delegate void RefreshAccessTokenHandler(ApolloResult result, List<ApolloToken> tokenList);
	public delegate void RealNameAuthHandler(ApolloRealNameAuthResult result);
	public delegate void RawMessageHandler(RawMessageEventArgs args);

	public delegate void  NetworkStateChangedNotify(NetworkState state);

	public delegate void  OnAddWXCardNotifyHandle(ApolloCardResult cardRet);
	public delegate void  OnJoinWXGroupNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnCreateWXGroupNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnBindGroupNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnQueryGroupInfoNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnUnbindGroupNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnQueryGroupKeyNotifyHandle(ApolloGroupResult groupRet);
	public delegate void  OnCrashExtMessageNotifyHandle();

	public delegate void OnReceivedPushNotifyHandle(string alertDesc);

	public interface IApolloPayService : IApolloServiceBase
	{
		event OnApolloPaySvrEvenHandle PayEvent;  //用于游戏找midas要价格
		event OnApolloPayInitHandle InitializeEvent; //用于游戏初始化完毕
		bool Initialize(ApolloBufferBase initInfo);
		bool Pay(ApolloActionBufferBase payInfo);
		void Action(ApolloActionBufferBase info , ApolloActionDelegate callback);
		void ClearPayEvent();
		/// <summary>
		/// Returns bool rather than void, so callers can see whether release succeeded.
		/// </summary>
		bool Dipose();
		IApolloExtendPayServiceBase GetExtendService();
	} ;
	public delegate void OnApolloPaySvrEvenHandle(ApolloBufferBase payResponseInfo);
	public delegate void OnApolloShareEvenHandle(ApolloShareResult shareResponseInfo);
	public delegate void OnApolloPayInitHandle(ApolloResult result);


	public interface IApolloQuickLoginService : IApolloServiceBase
	{
		bool SwitchUser(bool useExternalAccount);
		void SetQuickLoginNotify(ApolloQuickLoginNotify callback);		
	};
	
	/// <summary>
	/// appBuff is marshalled as an inline array of 256 bytes rather than a pointer, and appLen is a
	/// separate field.
	/// </summary>
	public struct TdirUserRoleInfo
	{
		public int zoneID;
		public ulong roleID;
		public uint	lastLoginTime;
		/// <summary>
		/// LPStr marshals the string as a pointer to a null-terminated ANSI string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPStr)]
		public string roleName;
		[MarshalAs(UnmanagedType.LPStr)]
		public string roleLevel;
		public uint appLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
		public byte[] appBuff;
	}
	
	/// <summary>
	/// Same layout idea as the role info, but appBuff here is an inline array of 512 bytes.
	/// </summary>
	public struct TdirServiceTable
	{
		public uint updateTime;
		public uint bitMap;
		public uint	userAttr;
		public int zoneID;
		public uint	appLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=512)]
		public byte[] appBuff;
	}
	
	/// <summary>
	/// Mixes three LPStr string pointers with int and uint fields; field order sets the native
	/// layout.
	/// </summary>
	public struct TdirStaticInfo
	{
		public int	cltAttr;
		public int	cltAttr1;	//cltAttr1保存状态
		[MarshalAs(UnmanagedType.LPStr)]
		public string	appAttr;
		[MarshalAs(UnmanagedType.LPStr)]
		public string	curVersion;
		public int	windowAttr;
		public int	appID;
		public int	cltFlag;
		public uint	bitmapMask;
		[MarshalAs(UnmanagedType.LPStr)]
		public string	virConnUrl;
	}
	
	public struct TdirDynamicInfo
	{
		[MarshalAs(UnmanagedType.LPStr)]
		public string appAttr;
		[MarshalAs(UnmanagedType.LPStr)]
		public string connectUrl;
		[MarshalAs(UnmanagedType.LPStr)]
		public string pingUrl;
	}
	
	public delegate void OnFeedbackNotifyHandle(int flag, string desc);
	public delegate void OnRelationNotifyHandle(ApolloRelation aRelation);
	public delegate void OnLocationNotifyHandle(ApolloRelation aRelation);
	public delegate void OnLocationGotNotifyHandle(ApolloLocation aRelation);

	public delegate void ProcessQueryResult(QueryValue queryValue);

	/// <summary>
	/// errCode and errString accompany the list of DnValue results delivered to ProcessQueryResult.
	/// </summary>
	public struct QueryValue
	{
		public long	errCode;
		[MarshalAs(UnmanagedType.LPStr)]
		public string errString;
		public List<DnValue> value;
	}


	/// <summary>
	/// Every operation is keyed by the domain name plus four extra strings; Read returns its data
	/// through the ref buffer and a bool.
	/// </summary>
	public interface IApolloDNSCache
	{
		bool Exist(string domainName, string mOId, string mSId, string mVersion, string mUserData);
		bool Remove(string domainName, string mOId, string mSId, string mVersion, string mUserData);
		bool Read(string domainName, string mOId, string mSId, string mVersion, string mUserData, ref string buffer);
		bool Write(string domainName, string mOId, string mSId, string mVersion, string mUserData, string buffer);
	};

	/// <summary>
	/// Simpler store keyed only by domain name, with the same exist, remove, read and write set.
	/// </summary>
	public interface IApolloDNSFileSys
	{
		bool Exist(string domainName);
		bool Remove(string domainName);
		bool Read(string domainName, ref string buffer);
		bool Write(string domainName, string buffer);
	};

	public interface IApolloDNSClient
	{
		DNSErrCode SetFileSys(IApolloDNSFileSys fileSys);
		DNSErrCode SetCurrentAPN(string APN);
		DNSErrCode SetEnableCache(bool enable = true);
		DNSErrCode SetEnableLog(bool enable = false);
		/// <summary>
		/// Defaults: callbackMode false and cacheTime 120; SetEnableCache defaults to true and
		/// SetEnableLog to false.
		/// </summary>
		DNSErrCode Init(bool callbackMode = false , int cacheTime = 120);

		/// <summary>
		/// OId, SId, version and userData default to null, so a call with just a domain name and
		/// callback is valid.
		/// </summary>
		DNSErrCode Query(string domainName, ProcessQueryResult process, string OId = null, string SId = null, string version = null, string userData = null);

		DNSErrCode UpdateDnsServer(string Ip, string Port);

		/// <summary>
		/// Poll takes a timeout defaulting to 10 and returns nothing; errors are read back through
		/// GetErrorCode and GetErrorString.
		/// </summary>
		void Poll(int timeout = 10);

		DNSErrCode GetErrorCode();
		string GetErrorString();
	};

	public interface  IQMi : IApolloServiceBase
	{
		void  ShowQMi();
		void  HideQMi();
		void  SetGameEngineType(string gameEngineInfo);
	};
	
	
	/// <summary>
	/// Non-generic counterparts of the public talker delegates, typed with the TLV interfaces
	/// instead of type parameters.
	/// </summary>
	internal delegate void TalkerMessageWithReceiptHandler(ApolloTdr.IUnpackable resp, ref ApolloTdr.IPackable receipt);
	internal delegate void TalkerMessageWithoutReceiptHandler(ApolloTdr.IUnpackable resp);
	internal delegate void TalkerMessageHandler(object request, TalkerEventArgs e);
	/// <summary>
	/// Notice is 0, Request 1, Response 2 by declaration order.
	/// </summary>
	internal enum TalkerMessageType
	{
		Notice,
		Request,
		Response,
	};

	
	/// <summary>
	/// Takes a raw IntPtr instead of a managed string, matching the shape of a native callback.
	/// </summary>
	internal delegate void TXPerformSelectorDelegate(
	    IntPtr selector);
	
	/// <summary>
	/// All three arguments are raw pointers; any text they refer to has to be read from native
	/// memory.
	/// </summary>
	internal delegate void UnitySendMessageDelegate(
	    IntPtr obj,
	    IntPtr method,
	    IntPtr msg);
}
