/*
 * Declares the fixed-layout records that the message structs embed: date and room identity,
 * player, friend, rank, fetch-window and auth data. Each uses sequential layout with Pack = 1, so
 * fields sit back to back in declaration order with no padding. Every ByValArray is stored inline
 * at exactly its SizeConst length, which gives each record a fixed byte count. Several records are
 * embedded by value in others, so changing one field's size shifts every later offset in every
 * enclosing struct.
 */
using System.Runtime.InteropServices;

namespace RenviNor
{
    /// <summary>
    /// Occupies 64 bytes: 2 + 30 + 2 + 30. The length fields do not resize the buffers; each buffer
    /// is always 30 bytes in memory, whatever its length field holds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateInfo_Ex
    {

        public short nDateIDLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public byte[] szDateID;

        public short nDateStrLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public byte[] szDateStr;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateSvrInfo_Ex
    {

        public uint dwSvrID;

        public uint dwRoomID;
        
        public uint dwExpireTime;
        
        public uint dwSceneID;
    }


    /// <summary>
    /// Occupies 524 bytes: 4 + 4 + 4 + 22 + 2 + 232 + 2 + 254. TDateExt repeats this struct 32
    /// times inline, so one byte added here grows that struct by 32 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPlayerDataExt_Ex
    {
        
        public uint dwUin;
      
        public int iAccountType;
        
        public int iRelationID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (22))]
        public byte[] szIdent;
       
        public short nNickLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (232))]
        public byte[] szNick;
        
        public short nAlbumURLLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (254))]
        public byte[] szAlbumURL;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateExt
    {
        public TDateInfo_Ex stDataInfo;
        public TDateSvrInfo_Ex stDateSvrInfo; 
        public int iPlayNum;
        public int iFriendNum;
        /// <summary>
        /// The 32 friend records are stored inline, 32 × 524 = 16,768 bytes, so TDateExt totals 64
        /// + 16 + 4 + 4 + 16,768 = 16,856 bytes. All 32 slots exist in the layout whatever
        /// iFriendNum holds.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32))]
        public TPlayerDataExt_Ex[] astFriendInfo;
    }
      
    /// <summary>
    /// Occupies 354 bytes: 2 + 32 + 2 + 256 for the two buffers, then seven 4-byte ints, then 2 +
    /// 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPlayerInfo 
    {
        public short nNickLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32))]
        public byte[] szNick;

        public short nAlbumLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szAlbum;

        public uint dwUin;

        public int iAccountType;

        public int iClientType;

        public int iReserve1;

        public int iReserve2;

        public int iReserve3;

        public int iReserve4;

        public short nExtInfoLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (32))]
        public byte[] szExtInfo;
    }

    /// <summary>
    /// Same fields as the tail of TPlayerDataExt_Ex, without its three leading ints: 22 + 2 + 232 +
    /// 2 + 254 = 512 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPlayerExData_Ex
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (22))]
        public byte[] szIdent;

        public short nNickLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (232))]
        public byte[] szNick;

        public short nAlbumURLLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (254))]
        public byte[] szAlbumURL;
    }

    /// <summary>
    /// Occupies 900 bytes: 4 + 4 + 2 + 46 + 4 + 4 + 4, then the 512-byte TPlayerExData_Ex and the
    /// 64-byte TDateInfo_Ex embedded by value, then 2 + 254.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TPlayerInfoExt
    {
        public int iRankIndex;

        public uint dwUin;

        public short nOpenIDLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (46))]
        public byte[] szOpenID;

        public int iAccountType;

        public int iRelationID;

        public uint dwOnlineStatus;

        public TPlayerExData_Ex stPlayerExData;

        public TDateInfo_Ex stDateInfo;

        public short nTlvBuffLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (254))]
        public byte[] szTlvBuff;
    }

    /// <summary>
    /// Occupies 600 bytes: five 4-byte ints (20), then 2 + 40 + 22 + 2 + 256 + 2 + 256.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRankInfoExt
    {
        public int iM_iRankIndex;

        public uint dwM_uiUin;

        public int iM_iAccountType;

        public int iM_iRelationID;

        public int iM_iValue;

        public short nM_shOpenIDLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (40))]
        public byte[] szM_abOpenID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (22))]
        public byte[] szM_abyIdent;

        public short nM_shNickLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szM_abNick;

        public short nM_shAlbumURLLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szM_abAlbumURL;
    }

    /// <summary>
    /// Occupies 382 bytes: 4 + 4 + 4 + 2 + 40 + 2 + 64 + 2 + 256 + 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TFriendInfo
    {
        public uint dwUin;

        public int iAccountType;

        public int iRelationID;

        public short nOpenIDLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (40))]
        public byte[] szOpenID;

        public short nNickLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (64))]
        public byte[] szNick;

        public short nAlbumUrlLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (256))]
        public byte[] szAlbumUrl;

        public int iReserve;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TFetchResult
    {
        /// <summary>
        /// These three ints match TFetchInfo's three fields in order and type.
        /// </summary>
        public int iShowType;				
        public int iStartIndex;			    
        public int iShowInfoNum;		    
        /// <summary>
        /// Thirty TShowInfo slots are stored inline whatever iShowInfoNum holds. iShowInfoTotalNum
        /// follows the whole array, so its offset depends on the size of TShowInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public TShowInfo[] astShowInfo;	
        public int iShowInfoTotalNum;	    
    }

    /// <summary>
    /// Occupies 256 bytes: 2 + 190 + 2 + 62.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TAuthInfo_Ex
    {
        public short nAccessTokenLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (190))]
        public byte[] szAccessToken;

        public short nSkeyLen;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (62))]
        public byte[] szSkey;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TFetchInfo
    {
        public int iShowType;  
        public int iStartIndex; 
        public int iShowInfoNum;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDonnerInfo
    {
        public uint dwUin;
        public int iValue;
    };


    /// <summary>
    /// Same 64-byte layout as TDateInfo_Ex, field for field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateDetailInfo_Date
    {
        public short nDateIDLen;                
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public byte[] szDateID;                

        public short nDateStrLen;              
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (30))]
        public byte[] szDateStr;               
    }


    /// <summary>
    /// Same 16-byte layout as TDateSvrInfo_Ex: four 4-byte unsigned fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TDateSvrInfoDef_Date
    {
        public uint dwSvrID;            
        public uint dwRoomID;          
        public uint dwExpireTime;     
        public uint dwSceneID;			
    }
}
