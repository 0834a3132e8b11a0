/*
 * Declares the fixed-layout message structs whose bytes the interop marshaler copies between
 * unmanaged memory and managed fields. They cover network and login state, reconnect and relogin
 * notices, online lists, relation ranks, punishments, players entering and leaving, profiles,
 * friend operations, pass-through data, and chess, mirror, item and chest results. All use
 * sequential layout with Pack = 1, so each field sits right after the previous one, even when that
 * puts an 8-byte long at an odd offset. Every ByValArray is inlined at its full SizeConst length,
 * and count or length fields never change those sizes.
 */
using UnityEngine;
using System.Runtime.InteropServices;

//定义各种数据结构

namespace RenviNor
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UNetworkChanged
    {
        public int lastApn;

        public int currentApn;

    }

    /// <summary>
    /// Occupies 516 bytes: a 4-byte uin followed by a 512-byte path buffer. The struct has no
    /// length field for the buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgSetLoginInfo
    {
        public uint loginUin;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (512))]
        public byte[] fileSavedPath;
    }


    /// <summary>
    /// Occupies 12 bytes. A bool field marshals by default as a 4-byte Win32 BOOL, not one byte, so
    /// nResult takes 4 bytes after the two ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UNotifyReconnectStatus
    {
        public int nStatus;
        public int nSvrType;
        public bool nResult;
    }

    /// <summary>
    /// 查询在线人数请求结果
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2URsqOnlineTotalNumber
    {
        public short nTransLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public byte[] szTransBuff;
        public short nResultID;
        public int iOnlineNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgOnlineListExt
    {
        public short nResultID;
        public TUsrBaseInfo_Ex stUsrBaseInfo;
        public int iOnlineTotalNum;
        public int iFriendNum;
        /// <summary>
        /// The 512 inline TPlayerInfoExt records of 900 bytes each make this array 460,800 bytes.
        /// The TUsrBaseInfo_Ex embedded by value before it decides where the array starts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (512))]
        public TPlayerInfoExt[] astPlayInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgRelationRank
    {
        public short nM_shResultID;
        public short nM_shTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szM_ucTransparent;
        public uint dwM_unUin;
        public int iM_iAccountType;
        public int iM_iGameID;
        public int iM_iRankID;
        public int iM_iMyRank;
        public int iM_iAllFriendsCount;
        public int iM_iRankingStart;
        public int iM_iRankingEnd;
        public int iM_iNodeNum;
        /// <summary>
        /// The 60 inline TRankInfoExt records of 600 bytes each take 36,000 bytes, followed by
        /// iM_iReserver. The start, end and node-count fields before the array do not resize it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (60))]
        public TRankInfoExt[] astM_stRankInfo;
        public int iM_iReserver;
    }

    /// <summary>
    /// Occupies 142 bytes: 4 + 4 + 4 + 2 + 128.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRankExtInfo
    {
        public uint dwUin;
        public int iAccountType;
        public int iClientType;
        public short nDataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgRelationRankExtInfo
    {
        public short nResultID;
        public uint dwGameID;
        public long llQueryFlag;
        public short nUserNum;
        /// <summary>
        /// The 100 inline records × 142 = 14,200 bytes follow a 16-byte header of 2 + 4 + 8 + 2.
        /// llQueryFlag is an 8-byte long at offset 6, because Pack = 1 adds no alignment padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (100))]
        public TRankExtInfo[] astRankExtInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgPunish
    {
        public uint dwUin;
        public int iGameID;
        public int iAccountType;
        public int iClientType;
        /// <summary>
        /// This length field is a 4-byte int, unlike the 2-byte lengths elsewhere. It sits two
        /// fields before its 256-byte buffer, with iIsPunish between them. The struct totals 284
        /// bytes.
        /// </summary>
        public int iShowMsgLen;
        public int iIsPunish;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szShowMsg;
        public int iReserver;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgPunishInfo
    {
        public int iGameID;
        public int iPunishFlag;
        public int iPunishBegTime;
        public int iPunishEndTime;
        public int iReasonID;
        /// <summary>
        /// A single byte, so nReasonMsgLen starts at offset 21. The struct totals 20 + 1 + 2 + 1024
        /// + 4 = 1,051 bytes.
        /// </summary>
        public byte bReasonCodeFormat;
        public short nReasonMsgLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] szReasonMsg;
        public int iReserve;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgRoomLockedInfo
    {
        /// <summary>
        /// Occupies 12 bytes: two 4-byte fields, then two 2-byte shorts.
        /// </summary>
        public int lockStage;
        public uint m_unLockedSceneId;
        public short m_shLockedSvrId;
        public short m_shLockedRoomId;
    }

    /// <summary>
    /// 服务器主动通知客户端CMD
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgReloginInfo
    {
        public int iFirstErrCode;
        public int iSecErrCode;
        /// <summary>
        /// One byte, which puts nErrMsgLen at offset 9 and szErrMsg at 11. The struct is 1,035
        /// bytes.
        /// </summary>
        public byte bErrMsgCodeFormat;
        public short nErrMsgLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] szErrMsg;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgUserOffLine
    {
        public int playerId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgUserEnter
    {
        public int nType;
        public int playerId;
        public uint playerUin;
        public short playerSvrStatus;
        public short tableId;
        public short seatId;
        public int nClientType;
        public int nAccountType;
        public byte gender;
        /// <summary>
        /// gender is one byte, so this 8-byte long starts at offset 27 with no padding before it.
        /// </summary>
        public long happyBean;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] nickName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] headPicUrl;
        /// <summary>
        /// Only this buffer has a length field; nickName and headPicUrl above have none. The struct
        /// totals 1,381 bytes.
        /// </summary>
        public short shSoPlayerInfoLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] szSoPlayerInfoBuf;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgUserRelogin
    {
        public int playerId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgUserExit
    {
        public int playerId;
    }

    /// <summary>
    /// 查询关系链中所有用户信息返回CMD
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgPersonInfo
    {
        public int nFlag;               //查询标识
        /// <summary>
        /// Starts at offset 4, right after the 4-byte nFlag.
        /// </summary>
        public long nBean;              //欢乐豆
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szNickName;       //用户昵称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] szSignature;      //个性签名
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] nHeadURL;         //头像地址URL
        public int nGrade;                      //等级
        public int nRP;                         //积分
        public int nWin;                    //胜利数
        public int nLose;                   //失败数
        public float nWinRate;                  //胜率
        public short nTransparentLen;   //透传数据长度
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szTransparent;    //透传数据
        /// <summary>
        /// Four 2-byte shorts stored inline, 8 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
        public short[] nCondition;      //在线条件
        public short nRecent;           //最近游戏信息数
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] szRecent;         //最近游戏
        /// <summary>
        /// These three single bytes leave iRelationID at offset 2,415; the struct totals 2,423
        /// bytes.
        /// </summary>
        public byte nGender;            //性别
        public byte nSelected;          //是否被选中
        public byte nGuide;             //是否新手指引
        public int iRelationID;
        public int FaceID;
    }



    /// <summary>
    /// Two 1,024-byte buffers with no length fields, 2,048 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgRSA
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] openIDRSA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] accessTokenRSA;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgOperateFriend
    {
        /// <summary>
        /// Occupies 52 bytes: a 4-byte length, a 16-byte buffer, then eight 4-byte fields.
        /// </summary>
        public int iTransparentLength;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16))]
        public byte[] szTransparentBuffer;
        public int iResultID;
        public int iOperateType;
        public uint dwRelationId;
        public uint dwAccountType;
        public uint dwRequesterUin;
        public uint dwRequesterAccountType;
        public uint dwRecipientUin;
        public uint dwRecipientAccountType;
    }

    /// <summary>
    /// 通用接收透传数据CMD
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgTransToClientMsg
    {
        /// <summary>
        /// Occupies 264 bytes: 2 + 2 + 256 + 4, with the receiver uin after the buffer.
        /// </summary>
        public short nResultID;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szTransparent;
        public uint dwRecvUin;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgReadyMessage
    {
        public int cmdId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgSitDownMessage
    {
        public int cmdId;
    }


    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgOtherError
    {
        public int cmdId;
        public int resultID;
    }



    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgSelfInfo
    {
        /// <summary>
        /// Occupies 321 bytes: gender as one byte, followed directly by the two text buffers, which
        /// have no length fields.
        /// </summary>
        public byte gender;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] nickName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] headPicUrl;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgTTWQCheckLimit
    {
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szTransparent;
        public int iResultID;
        public int iTotalTimes;
        public int iLeftTimes;
        public int CostForLimiit;
        /// <summary>
        /// An 8-byte long at offset 146, after 2 + 128 and four 4-byte ints; the struct is 154
        /// bytes.
        /// </summary>
        public long CurrentMoney;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgRecvSafeSdk
    {
        public long llUin;
        /// <summary>
        /// A 2-byte short holds values up to 32,767, which covers the 10,240-byte buffer. The
        /// struct is 8 + 2 + 10,240 = 10,250 bytes.
        /// </summary>
        public short nTssDataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (10240))]
        public byte[] szTssDataBuffer;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgQueryPlayerChess
    {
        public int iResultID;
        public int iTotalNum;
        public int iStartIndex;
        public int iStepNum;
        public int iChessInfoNum;
        /// <summary>
        /// The 100-entry info array and the 100-entry title array are both inline at full size, so
        /// the offset of iChessTitleNum depends on the size of MsgQueryChessIDInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (100))]
        public MsgQueryChessIDInfo[] astChessInfo;
        public int iChessTitleNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (100))]
        public MsgQueryChessTitle[] astChessTitle;
        public short nDescLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szDesc;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgQueryFavoriteChess
    {
        public int iResultID;
        public short nDescLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (128))]
        public byte[] szDesc;
        public uint dwFetchType;
        public int iTotalNum;
        public int iStartIndex;
        public int iStepNum;
        public int iChessInfoNum;
        /// <summary>
        /// The 200 inline MsgQueryFavoriteChess slots come before iChessTitleNum. Unlike
        /// T2UMsgQueryPlayerChess, this struct puts the description before the paging fields.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (200))]
        public MsgQueryFavoriteChess[] astChessInfo;
        public int iChessTitleNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (100))]
        public MsgQueryChessTitle[] astChessTitle;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgQuerySingleMirror
    {
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szTransparent;
        public int iResultID;
        /// <summary>
        /// A one-byte count followed by an int array fixed at 16 entries (64 bytes). The array
        /// starts at offset 263: 2 + 256 + 4 + 1.
        /// </summary>
        public byte bElementFieldNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16))]
        public int[] ElementFieldID;
        public int iQueryUinNum;
        /// <summary>
        /// The 1,000 TSingleMirrorAllElementInfo records are inline, so this struct grows by 1,000
        /// bytes for every byte added to that type.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1000))]
        public TSingleMirrorAllElementInfo[] astSingleMirrorAllElementInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgSearchBroadcast
    {
        public int iResultID;
        public int iGameID;
        public int iShowType;
        public int iSearchType;
        public int iKeyNum;
        /// <summary>
        /// Four 4-byte ints inline (16 bytes). The 30 TShowInfo slots after them match the array
        /// length in TFetchResult.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (4))]
        public int[] Key;
        public int iShowInfoNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public TShowInfo[] astShowInfo;
        public int iIsSplitPkg;
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32))]
        public byte[] szTransparent;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgSendFeedBack
    {
        /// <summary>
        /// A bool field marshals by default as a 4-byte BOOL, so this struct is 4 bytes, not 1.
        /// </summary>
        public bool Result;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgQueryDateInfo
    {
        public int nErrorID;
    }

    /// <summary>
    /// 查询远程道具返回CMD
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgUpdateFitonitemRsp
    {
        public int result;
        public int nCount;
        /// <summary>
        /// 32 ints inline after result and nCount, 136 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32))]
        public int[] nID;
    }
    /// <summary>
    /// 向服务器发送协议时服务器所返回的消息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgOpenChestRsp
    {
        public int result;
        public int chestID;
        public int chestItemCount;
        /// <summary>
        /// 16 MsgChestinf slots, then 256 MsgMyItem slots, both inline at full length whatever the
        /// counts before them hold.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (16))]
        public MsgChestinf[] chestItem;
        public int myItemCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public MsgMyItem[] myItem;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyTransToClientMsg
    {
        public short nTransparentLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szTransparent;
        public uint dwSrcUin;
        public int iGameID;
        public int iClientType;
        public int iServiceTag;
        /// <summary>
        /// A 2-byte short (up to 32,767) in front of a 20,480-byte buffer. The struct totals 2 +
        /// 256 + 4 × 4 + 2 + 20,480 = 20,756 bytes.
        /// </summary>
        public short nMsgLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (20480))]
        public byte[] szMsg;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct T2UMsgNotifyTransparentData
    {
        public int iSvrID;
        /// <summary>
        /// TShowKey is embedded by value, so its size decides where iType and the 1,024-byte buffer
        /// start.
        /// </summary>
        public TShowKey stShowKey;
        public int iType;
        public short nTransparentDataLen;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (1024))]
        public byte[] szTransparentData;
    }



}//end namespace
