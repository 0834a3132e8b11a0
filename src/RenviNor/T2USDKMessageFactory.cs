/*
 * Declares fixed-layout message structs for voice room audio and status, chat replies,
 * player-ready and room-event broadcasts, and kick-out notices, so raw message bytes can be
 * marshaled into managed values. Pack=1 removes padding, so field order and sizes must match the
 * byte layout exactly.
 */
using System;
using System.Runtime.InteropServices;


namespace RenviNor
{
	#region 语音房间

	//房间语音码流
	public struct T2UMsgNotifyVoiceRoomData
	{
		public TShowKey stShowKey;
		/// <summary>
		/// szCode is always marshaled as a full 30720-byte block, whatever this length says.
		/// </summary>
		public Int32 iCodeLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
		public byte[] szCode;
	}

	//语音房间状态通知
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T2UMsgNotifyVoiceRoomStatus
	{
		public TShowKey stShowKey;
		public WQVoiceRoomStatus stStatus;
	}

	//语音房间码流协议
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct T2UMsgRspFetchVoiceRoomDataPara
	{
		public Int32 iResultID;
		/// <summary>
		/// Though private, it still occupies its bytes, keeping later fields at their offsets.
		/// </summary>
		private TShowKey stShowKey;
		public Int32 iCodeLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 30720)]
		public byte[] szCode;
		/// <summary>
		/// This two-byte length is followed directly by szTransparent, with no padding.
		/// </summary>
		public short nTransparentLen;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public byte[] szTransparent;
	}

	#endregion
	//文本聊天回复
	[StructLayout( LayoutKind.Sequential, Pack=1 )]
	public struct T2URSP_ChatMsg
	{
		public Int32 Result;
	};

	//连接成功广播玩家ID
	[StructLayout( LayoutKind.Sequential, Pack=1 )]
	public struct T2UMsgUserReady
	{
		public Int32 playerId;
	}

	//活动广播通知
	[StructLayout( LayoutKind.Sequential, Pack=1 )]
	public struct TGameRoomEvent
	{
		public Int32 nResult;				//操作结果
		public Int32 iEventID;				//事件ID
		public Int32 iPlayerID;				//玩家ID
		public Int32 nRoomID;				//房间ID
		public Int32 nTableID;				//桌子ID
		public Int32 nSeatID;				//桌相对位置
		/// <summary>
		/// The struct is 28 bytes and holds no buffer for the counted data.
		/// </summary>
		public Int32 nOtherInfoNum;			//数据字节数
	};


    #region 直播玩家被踢消息

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UNotify_Broadcast_KickOut
    {
        public Int32 iReason;

        public UInt32 dwUin;

        /// <summary>
        /// szTips is always marshaled at 256 bytes, regardless of this length.
        /// </summary>
        public int iTipsLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] szTips;
    };
    #endregion
}
