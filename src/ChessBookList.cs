/*
 * Holds one paged list of game records built from server reply arrays. ChessBookList copies reply
 * structs into its own Chessbook, chessbookTitle, chessboolPlayerInfo and QueryChessSgf objects,
 * decoding byte arrays as UTF-8 text. The reply handlers set the count fields first and then call
 * the Add methods, because each Add method reads no more entries than its count field and the
 * array length allow. Records in m_bookList are keyed by ullChessID and replaced in place when an
 * ID repeats. Title entries in m_bochessTitle are appended and are tied to records only through
 * that same ID.
 */
using System;
using System.Collections.Generic;
using RenviNor;
//chessbook类
public class Chessbook
{
    /// <summary>
    /// Key used by FindChessbook, AddChessbook, DelChessbookID and SetFavoriteFlag to match records
    /// and titles.
    /// </summary>
    public UInt64 ullChessID;        //棋谱ID
    public int iChessType;          //棋谱类型，同STChessMatch定义（棋谱Id、labelid唯一）
    public int iChessTime;           //下棋开始时间
    public int iChessRule;           //下棋结束规则,0 终局,-1 对方认输,1 超时判负
    public int iChessLine;           //对弈共多少步
    public int iPlayTotalTime;       //弈棋所用总时间
    public int iMathID;              //棋谱主题
    public int iPlayerNum;          //弈棋玩家个数
    /// <summary>
    /// Filled by AddQueryChessTitle with at most iPlayerNum entries, and never more than the
    /// reply's player array holds.
    /// </summary>
    public List<chessboolPlayerInfo> m_chessboolPlayerInfo = new List<chessboolPlayerInfo>();    //玩家信息
    public int iPlayResult;          //胜负结果,0胜利，1失败，2未参赛
    public int iGameType;            //棋局类型，-1代表穿越模式棋局，0代表道场赛，1代表排位赛，2代表PK赛,3 AI对弈
    public int iChessDescLen;        //棋谱描述字符串长度
    public string szChessDesc;          //棋谱描述字符串
    /// <summary>
    /// Copied from the reply as sent, without being checked against any byte array.
    /// </summary>
    public int iChessSgfLen;         //棋谱数据长度
}

//棋谱题目类
public class chessbookTitle
{
    public UInt64 ullChessID;        //棋谱ID
    public int iChessTime;           //棋谱ID，服务器下发时间
    public int iFavoriteTime;           //棋谱ID，收藏时间
    /// <summary>
    /// AddFavoriteChessbook clamps this to the length of the label byte array, so it never exceeds
    /// the bytes actually decoded.
    /// </summary>
    public int iChessLabelLen;          //棋谱题目字符串长度
    public string szChessLabel;          //棋谱题目
    /// <summary>
    /// SetFavoriteFlag turns 1 into 0 and any other value into 1.
    /// </summary>
    public int iFavoriteFlag;         //标识此棋谱是否已经收藏 per.
}

public class chessboolPlayerInfo
{
    public uint dwUin;               //玩家QQ号码
    public int iAccount;             //帐号
    public int iDan;                 //围棋等级
    public int iCountry;             //国旗
    /// <summary>
    /// AddQueryChessTitle stores one less than the length the server sent, then clamps it again
    /// when decoding szNick.
    /// </summary>
    public int iNickLen;             //昵称
    public string szNick;               //昵称
    public int iPlayerColor;         //玩家执子颜色 0 黑棋，1 白棋
}

//棋谱数据
public class QueryChessSgf
{
    public UInt64 ullChessID;        //棋谱ID
    public int iChessTxtSigLen;      //棋谱签名长度
    public string szChessTxtSig;        //棋谱签名内容
    /// <summary>
    /// Clamped by AddQueryChessSgf to the SGF byte array length before decoding.
    /// </summary>
    public int iChessSgfLen;         //棋谱数据长度
    public string szChessSgf;           //棋谱数据
}


public class ChessBookList
{
    /// <summary>
    /// This field and the two below it are copied straight from the reply by the response commands
    /// and are not used inside this class.
    /// </summary>
    public int total = 0;        //获取冊譜直的总数
    public int startidx = 0;        //获取的起始位置
    public int stepidx = 0;        //获取的步长
    /// <summary>
    /// Caps how many entries AddChessIDInfo and AddFavoriteChessbook read from their arrays, so set
    /// it before calling either one.
    /// </summary>
    public int iChessInfoNum = 0;    //获取棋谱时区分，是否要读棋谱信息
    /// <summary>
    /// Caps how many entries AddQueryChessTitle reads.
    /// </summary>
    public int iChessTitleNum = 0;    //获取棋谱当期起始到步长取到的棋谱信息
    /// <summary>
    /// Caps how many entries AddQueryChessSgf reads, and is zeroed by Reset.
    /// </summary>
    public int iChessSgfNum = 0;    //获取棋谱信息

    public List<Chessbook> m_bookList = new List<Chessbook>();    //棋谱 主要信息
    public List<chessbookTitle> m_bochessTitle = new List<chessbookTitle>();  //棋谱 次要信息  从服务器返回后构造（ChessID 可以关联）
    public List<QueryChessSgf> m_QueryChessSgfList = new List<QueryChessSgf>();  //棋谱数据

    /// <summary>
    /// Zeroes every counter and empties all three lists, so an Add call made next reads nothing
    /// until the counts are set again.
    /// </summary>
    public void Reset()
    {
        total = 0;
        startidx = 0;
        stepidx = 0;
        iChessInfoNum = 0;
        iChessTitleNum = 0;
        iChessSgfNum = 0;
        m_bochessTitle.Clear();
        m_bookList.Clear();
        m_QueryChessSgfList.Clear();
    }

    /// <summary>
    /// Returns count limited to the range 0 to arr.Length, and 0 for a null array. Examples: count
    /// 5 with 3 elements gives 3, and count -2 gives 0. Every loop and decode in this class goes
    /// through it, so out-of-range server counts never index past an array.
    /// </summary>
    private static int ClampCount(int count, Array arr)
    {
        int available = arr == null ? 0 : arr.Length;
        return Math.Max(0, Math.Min(count, available));
    }

    //对接MsgQueryChessIDInfo结构 --- 取title时候取出是否收藏信息
    public void AddChessIDInfo(MsgQueryChessIDInfo[] msg, bool bClear)
    {
        // With bClear false the new entries are appended to the existing titles, which is how the
        // response commands use it.
        if (bClear)
            m_bochessTitle.Clear();

        // Example: iChessInfoNum 10 with a 4-element reply array reads 4 entries. A null array
        // reads none.
        int count = ClampCount(iChessInfoNum, msg);
        for (int i = 0; i < count; ++i)
        {
            chessbookTitle bookTitle = new chessbookTitle();
            bookTitle.iChessTime = msg[i].iChessTime;
            bookTitle.iFavoriteFlag = msg[i].iFavoriteFlag;
            bookTitle.ullChessID = msg[i].ullChessID;

            Log.Info("ChessBookManage::chessbookTitle chessbook.iChessTime is " + bookTitle.iChessTime);
            Log.Info("ChessBookManage::chessbookTitle chessbook.iFavoriteFlag is " + bookTitle.iFavoriteFlag);
            Log.Info("ChessBookManage::chessbookTitle chessbook.ullChessID " + bookTitle.ullChessID);

            m_bochessTitle.Add(bookTitle);
        }
    }

    //对接MsgQueryChessTitle结构 取棋谱题目所有信息
    public void AddQueryChessTitle(MsgQueryChessTitle[] msg, bool bClear)
    {
        if (bClear)
            m_bookList.Clear();

        // Records go through AddChessbook rather than straight into the list, so a repeated
        // ullChessID replaces the earlier record.
        int count = ClampCount(iChessTitleNum, msg);
        for (int i = 0; i < count; ++i)
        {
            Chessbook chessbook = new Chessbook();
            chessbook.ullChessID = msg[i].ullChessID;
            chessbook.iChessType = msg[i].iChessType;
            chessbook.iChessTime = msg[i].iChessTime;
            chessbook.iChessRule = msg[i].iChessRule;
            chessbook.iChessLine = msg[i].iChessLine;
            chessbook.iPlayTotalTime = msg[i].iPlayTotalTime;
            chessbook.iMathID = msg[i].iMathID;
            chessbook.iPlayerNum = msg[i].iPlayerNum;

            // Each player loop is bounded by that record's iPlayerNum and by its own player array,
            // not by the page counts.
            int playerCount = ClampCount(chessbook.iPlayerNum, msg[i].astPlayer);
            for (int idx = 0; idx < playerCount; ++idx)
            {
                chessboolPlayerInfo playerInfo = new chessboolPlayerInfo();
                playerInfo.dwUin = msg[i].astPlayer[idx].dwUin;
                playerInfo.iAccount = msg[i].astPlayer[idx].iAccount;
                playerInfo.iDan = msg[i].astPlayer[idx].iDan;
                playerInfo.iCountry = msg[i].astPlayer[idx].iCountry;
                // Example: a sent length of 7 gives 6 here, and at most 6 bytes of szNick are then
                // passed to the filter and decoded. A sent length of 0 gives -1, which ClampCount
                // turns into 0.
                playerInfo.iNickLen = msg[i].astPlayer[idx].iNickLen - 1;
                playerInfo.szNick = System.Text.Encoding.UTF8.GetString(StringHelper.FliterInvalidString(msg[i].astPlayer[idx].szNick, ClampCount(playerInfo.iNickLen, msg[i].astPlayer[idx].szNick)));
                playerInfo.iPlayerColor = msg[i].astPlayer[idx].iPlayerColor;

                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.dwUin is " + playerInfo.dwUin);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.iAccount is " + playerInfo.iAccount);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.iDan is " + playerInfo.iDan);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.iCountry is " + playerInfo.iCountry);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.iNickLen is " + playerInfo.iNickLen);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.szNick is " + playerInfo.szNick);
                Log.Info("ChessBookManage::chessboolPlayerInfo playerInfo.iPlayerColor is " + playerInfo.iPlayerColor);

                chessbook.m_chessboolPlayerInfo.Add(playerInfo);
            }
            chessbook.iPlayResult = msg[i].iPlayResult;
            chessbook.iGameType = msg[i].iGameType;
            chessbook.iChessDescLen = msg[i].iChessDescLen;
            chessbook.iChessSgfLen = msg[i].iChessSgfLen;

            Log.Info("ChessBookManage::Chessbook chessbook.ullChessID is " + chessbook.ullChessID);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessType is " + chessbook.iChessType);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessTime " + chessbook.iChessTime);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessRule " + chessbook.iChessRule);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessLine " + chessbook.iChessLine);
            Log.Info("ChessBookManage::Chessbook chessbook.iPlayTotalTime " + chessbook.iPlayTotalTime);
            Log.Info("ChessBookManage::Chessbook chessbook.iMathID " + chessbook.iMathID);
            Log.Info("ChessBookManage::Chessbook chessbook.iPlayerNum " + chessbook.iPlayerNum);
            Log.Info("ChessBookManage::Chessbook chessbook.iPlayResult " + chessbook.iPlayResult);
            Log.Info("ChessBookManage::Chessbook chessbook.iGameType " + chessbook.iGameType);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessDescLen " + chessbook.iChessDescLen);
            Log.Info("ChessBookManage::Chessbook chessbook.iChessSgfLen " + chessbook.iChessSgfLen);

            // Upserts by ID, so with bClear false a record that is already present is overwritten
            // in its existing position.
            AddChessbook(chessbook);
        }
    }

    //取棋谱数据
    public void AddQueryChessSgf(MsgQueryChessSgf[] msg, bool bClear)
    {
        if (bClear)
        {
            // Reset also zeroes iChessSgfNum, so the value is saved and restored around it.
            // Without this, the loop below would read zero entries after a clearing call.
            int sgfNum = iChessSgfNum;
            Reset();
            iChessSgfNum = sgfNum;
        }

        int count = ClampCount(iChessSgfNum, msg);
        for (int i = 0; i < count; ++i)
        {
            QueryChessSgf chessbook = new QueryChessSgf();
            chessbook.ullChessID = msg[i].ullChessID;
            // Both lengths are clamped to their byte arrays first. A length of 0 or a null array
            // then yields string.Empty without decoding.
            chessbook.iChessSgfLen = ClampCount(msg[i].iChessSgfLen, msg[i].szChessSgf);
            chessbook.iChessTxtSigLen = ClampCount(msg[i].iChessTxtSigLen, msg[i].szChessTxtSig);
            chessbook.szChessSgf = chessbook.iChessSgfLen > 0 ? System.Text.Encoding.UTF8.GetString(msg[i].szChessSgf, 0, chessbook.iChessSgfLen) : string.Empty;
            chessbook.szChessTxtSig = chessbook.iChessTxtSigLen > 0 ? System.Text.Encoding.UTF8.GetString(msg[i].szChessTxtSig, 0, chessbook.iChessTxtSigLen) : string.Empty;

            m_QueryChessSgfList.Add(chessbook);
        }
    }

    //对接MsgQueryFavoriteChess结构 取收藏下的棋谱题目
    public void AddFavoriteChessbook(MsgQueryFavoriteChess[] msg, bool bClear)
    {
        // Clears the same title list that AddChessIDInfo fills, since both methods share
        // m_bochessTitle.
        if (bClear)
            m_bochessTitle.Clear();

        // Uses iChessInfoNum, the same cap as AddChessIDInfo, even though the entries come from a
        // different reply type.
        int count = ClampCount(iChessInfoNum, msg);
        for (int i = 0; i < count; ++i)
        {
            chessbookTitle bookTitle = new chessbookTitle();
            bookTitle.ullChessID = msg[i].ullChessID;
            bookTitle.iChessTime = msg[i].iChessTime;
            bookTitle.iFavoriteTime = msg[i].iFavoriteTime;
            // Example: a label length of 12 over an 8-byte array decodes 8 bytes, and a negative
            // length gives string.Empty.
            bookTitle.iChessLabelLen = ClampCount(msg[i].iChessLabelLen, msg[i].szChessLabel);
            bookTitle.szChessLabel = bookTitle.iChessLabelLen > 0 ? System.Text.Encoding.UTF8.GetString(msg[i].szChessLabel, 0, bookTitle.iChessLabelLen) : string.Empty;

            Log.Info("ChessBookManage::AddFavoriteChessbook chessbookTitle.ullChessID is " + bookTitle.ullChessID);
            Log.Info("ChessBookManage::AddFavoriteChessbook chessbookTitle.iChessTime is " + bookTitle.iChessTime);
            Log.Info("ChessBookManage::AddFavoriteChessbook chessbookTitle.iFavoriteTime is " + bookTitle.iFavoriteTime);
            Log.Info("ChessBookManage::AddFavoriteChessbook chessbookTitle.iChessLabelLen is " + bookTitle.iChessLabelLen);
            Log.Info("ChessBookManage::AddFavoriteChessbook chessbookTitle.szChessLabel is " + bookTitle.szChessLabel);

            m_bochessTitle.Add(bookTitle);
        }
    }

    //添加棋谱
    public void AddChessbook(Chessbook chessb)
    {
        // Replacing at the found index keeps the list order unchanged. Only IDs not seen before
        // grow the list.
        int idx = FindChessbook(chessb.ullChessID);
        if (idx >= 0)
        {
            m_bookList[idx] = chessb;
        }
        else
        {
            m_bookList.Add(chessb);
        }
    }

    //删除棋谱
    public bool DelChessbookID(UInt64 id)
    {
        // If no record has this ID, it returns false and leaves the titles untouched, even when
        // titles with that ID exist.
        int idx = FindChessbook(id);
        if (idx < 0)
            return false;

        m_bookList.RemoveAt(idx);
        // Titles with the same ID are dropped too, whatever their order.
        m_bochessTitle.RemoveAll(t => t.ullChessID == id);

        return true;
    }

    // id查询
    public int FindChessbook(UInt64 id)
    {
        // Linear scan that returns the index of the first match or -1, so the cost grows with the
        // list size.
        for (int i = 0; i < m_bookList.Count; ++i)
        {
            Chessbook it = m_bookList[i];
            if (it.ullChessID == id)
            {
                return i;
            }
        }

        return -1;
    }

    //获取棋谱本数
    public int GetbookListCount()
    {
        return m_bookList.Count;
    }

    //获取棋谱题目数
    public int GetchessTitleListCount()
    {
        return m_bochessTitle.Count;
    }

    /// <summary>
    /// Toggles the flag on every title with this ID, not only the first. An ID with no matching
    /// title changes nothing.
    /// </summary>
    public void SetFavoriteFlag(UInt64 id)
    {
        for (int i = 0; i < m_bochessTitle.Count; ++i)
        {
            chessbookTitle bookTitle = m_bochessTitle[i];
            if (bookTitle.ullChessID == id)
            {
                // Any value other than 1, such as 0 or 2, is treated as not favourite and becomes
                // 1.
                if (bookTitle.iFavoriteFlag == 1)
                {
                    m_bochessTitle[i].iFavoriteFlag = 0;
                }
                else
                {
                    m_bochessTitle[i].iFavoriteFlag = 1;
                }
            }
        }
    }
}
