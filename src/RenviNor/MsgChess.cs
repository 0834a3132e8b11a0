/*
 * Plain data structs for a Go game record and a player query, with fixed-size arrays marked to be
 * marshaled inline so each struct has a fixed unmanaged layout.
 */
using System;
using System.Runtime.InteropServices;

namespace RenviNor
{
    #region 围棋相关

    public struct MsgChessTitle
    {
        public int iChessType;

        public int iPlayTime;

        public int iMathID;

        public int iPlayerNum;

        /// <summary>
        /// Marshals as exactly two inline MsgChessPlayer entries, so the array should hold two
        /// players.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        
        private MsgChessPlayer[] astPlayer;

        /// <summary>
        /// Returns the same array instance, so callers can change its elements in place.
        /// </summary>
        public MsgChessPlayer[] AstPlayer { get { return astPlayer; } set { astPlayer = value; } }


        public int iPlayResult; //结果1黑胜,2白胜，3和棋
        public int iResultValue; //超时 ，超时方为 0

        //对局规则相关
        public int iGameType; //1升段赛 2排位赛
        public int iTotalMove; //总手数, 棋谱总手数
        public int iFirstMove; //先手人,
        public int iKomi; //贴子 单位是目，就是围棋的目

        public int iHandicap; //让子数 0-9 , 硬件中支持到18 1-3 小子棋规则不同 0 目代表平级对弈  超时是 -1代表超级对弈

        public int iChessDescLen;

        /// <summary>
        /// Always marshals as 256 inline bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        
        public byte[] szChessDesc;
    };

    public struct MsgQueryPlayerInfo
    {
        public UInt64 ullChessID;
        public Int32 iChessTime;
    };

    #endregion
}
