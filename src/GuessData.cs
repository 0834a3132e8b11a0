/*
 * Shared betting state and formatting helpers. GuessData is a singleton that the bet commands fill
 * and views read: per-range RangeInfo slots, the current range, supporter lists, player info,
 * names and fee brackets. Guessr, ReqGuess and RangeInfo are the plain records passed between
 * them. isMingju and isWorldCup are recomputed on each read, from the live room's nicknames and
 * from a trailing '*' on both names. They steer which room or range is requested, which fee
 * applies and whether amounts are capped. The static helpers turn counts and money into
 * percentages, bar fractions and short strings in 万 and 亿 units.
 */
using System;
using System.Collections.Generic;
using proto;
using UnityEngine;
using MiniJSON;
public class Guessr
{

    /// <summary>
    /// 类型
    /// </summary>
    public int type;
    /// <summary>
    /// 名称
    /// </summary>
    public string name;
    /// <summary>
    /// 支持的金额
    /// </summary>
    public long supportMoney;
    public Guessr(int Type, string Name, long Money)
    {
        type = Type;
        name = Name;
        supportMoney = Money;
    }

}

/// <summary>
/// 发送竞猜命令数据结构
/// </summary>
public class ReqGuess
{
    /// <summary>
    /// 竞猜id，用于我的竞猜查看时使用
    /// </summary>
    public long id;
    /// <summary>
    /// 下注金额
    /// </summary>
    public int money;
    /// <summary>
    /// 下注区间
    /// </summary>
    public int range;

    public ReqGuess(long liveid, int guemoney, int guerange)
    {
        id = liveid;
        money = guemoney;
        range = guerange;
    }
}
public class RangeInfo
{
    /// <summary>
    /// 区间 [0 - 1:0-50 2:51-100 3:101-150 4:151-终局]
    ///      0 - 表示未开启区间
    /// </summary>
    public int RangeId;

    /// <summary>
    /// 白棋总支持数
    /// </summary>
    public long WGuessMoney;
    /// <summary>
    /// 白棋支持者列表
    /// </summary>
    public List<Guessr> WSupprots = new List<Guessr>();
    /// <summary>
    /// 黑棋总支持数
    /// </summary>
    public long BGuessMoney;
    /// <summary>
    /// 黑棋支持者列表
    /// </summary>
    public List<Guessr> BSupprots = new List<Guessr>();

    /// <summary>
    /// 白棋支持人数
    /// </summary>
    public int WGuessPeoNum;
    /// <summary>
    /// 黑棋支持人数
    /// </summary>
    public int BGuessPeoNum;

    /// <summary>
    /// 白棋支持率
    /// </summary>
    public double WRateOfSupport;

    /// <summary>
    /// 黑棋支持率
    /// </summary>
    public double BRateOfSupport;

    /// <summary>
    /// 白棋赔率
    /// </summary>
    public double WMultiple;
    /// <summary>
    /// 黑棋赔率
    /// </summary>
    public double BMultiple;

    /// <summary>
    /// 我的单次下注金额
    /// </summary>
    public long money;
    /// <summary>
    /// 提交后，服务器通知预计收入
    /// </summary>
    public long getMoney;

    /// <summary>
    /// 下注的棋子方
    /// </summary>
    public bool isGuessBlack;

    /// <summary>
    /// 剩余下注次数
    /// </summary>
    public long RemainingNum;

}




public class GuessData : SingletonBase<GuessData>
{
    #region 世界杯
    public bool isSwitch = false;
    public int WorldCupAllMaxMoney;
    public int WorldCupPerMaxMoney;
    public bool isWorldCup
    {
        get
        {
            // Both names must be non-empty when this is read; a null or empty name makes the
            // Length or index access throw.
            if (WhiteName[WhiteName.Length - 1] == '*' && BlackName[BlackName.Length - 1] == '*')
            {
                return true;
            }
            return false;
        }
    }
    public int wWin = 0;
    public int bWin = 0;
    /// <summary>
    /// Example: "○●○" gives 2 and 1. Text with only one of the two symbols, or neither, leaves wWin
    /// and bWin at their earlier values.
    /// </summary>
    public void GetMingJuZhanji(string content)
    {
        int wCount = 0;
        int bCount = 0;
        for (int i = 0; i < content.Length; i++)
        {
            if (content[i] == '○')
            {
                wCount++;
            }
            if (content[i] == '●')
            {
                bCount++;
            }

        }
        if (wCount != 0 && bCount != 0)
        {
            wWin = wCount;
            bWin = bCount;
        }
    }
    #endregion

    /// <summary>
    /// Fee brackets used by GetServerMoney; while this is null, every lookup returns 0.
    /// </summary>
    public List<proto.BetFeeRangePara> ServerMoneys;

    public GuessData()
    {
        Init();
    }

    public List<RangeInfo> WRangeInfos = new List<RangeInfo>();
    public List<RangeInfo> BRangeInfos = new List<RangeInfo>();
    public RangeInfo RangeInfo = new RangeInfo();

    public long id;

    public bool isOpenShop;

    /// <summary>
    /// Init fills this with three empty RangeInfo slots indexed by ClickRange, so valid indexes are
    /// 0 to 2.
    /// </summary>
    public List<RangeInfo> infos = new List<RangeInfo>();
    public void Init()
    {
        infos.Clear();
        for (int i = 0; i < 3; i++)
        {
            RangeInfo info = new RangeInfo();
            infos.Add(info);
        }
    }


    #region 记谱点击方要求支持信息

    public CGIMaker.CBetPlayerMatchInfo whiteplayer = new CGIMaker.CBetPlayerMatchInfo();
    public CGIMaker.CBetPlayerMatchInfo blackplayer = new CGIMaker.CBetPlayerMatchInfo();
    /// <summary>
    /// 是否为棋局欣赏
    /// </summary>
    public bool isMingju
    {
        get
        {
            // Recomputed on each read from RoomManage.getLiveRoom, so it needs a live room with
            // both players set.
            if (sellalia.RoomManage.getLiveRoom().gameInfo().GetwhitePlayer()._nickname == "棋局欣赏白"
             && sellalia.RoomManage.getLiveRoom().gameInfo().GetblackPlayer()._nickname == "棋局欣赏黑")
                return true;
            else
                return false;
        }
    }
    #endregion

    public GameObject GuessPanel;

    public List<Guessr> Wlists = new List<Guessr>();
    public List<Guessr> Blists = new List<Guessr>();

    public int NumOfHand;//我的单次下注金额
    public int RangInt;//区间总数
    public int ClickRange;//点击的区间


    #region
    public int roombet = 0;
    public string WhiteName;
    public string BlackName;
    public string WhiteCountry;
    public string BlackCountry;
    public int GuessSupportMoney;
    public int GuessGetMoney;


    #endregion


    #region 进度条相关*****
    /// <summary>
    /// 传入十万转换百分比
    /// </summary>
    public static string Change100(long num, long total)
    {
        // A zero total gives "50%" so an empty bar splits evenly. Otherwise {0:P0} formats the
        // fraction with no decimals in the current culture, e.g. 3 of 4 gives 75%.
        if (total == 0)
            return "50%";
        float a = num;
        float b = total;
        float ret = a / b;
        return string.Format("{0:P0}", ret);
    }

    public static double ChangeTwo(double d)
    {
        // Truncates toward zero instead of rounding: 2.999 gives 2.99 and -1.236 gives -1.23.
        int c = (int)(d * 100);
        double j = (double)c / 100;
        return j;
    }

    public static float GetFloat(long num, long total)
    {
        // Same empty case as Change100: a zero total returns 0.5. Otherwise it returns the plain
        // fraction, e.g. 1 of 4 gives 0.25.
        float ret = 0.5f;
        if (total == 0)
            return ret;

        float a = num;
        float b = total;
        ret = a / b;
        return ret;
    }

    #endregion

    #region 赢取金币小数转换
    /// <summary>
    /// 小数保留两位
    /// </summary>
    public static string ChangeFloatTwo(float f, int reservedDigits = 2)
    {
        string Retstr = string.Empty;
        // The format drops trailing zeros, then the fraction digits are copied or padded without
        // rounding: 3.14159f gives 3.14, 5f gives 5.00 and 0.5f gives 0.50.
        string temp = f.ToString("0.####################");
        string[] tempArray = temp.Split('.');
        Retstr = tempArray[0] + ".";
        if (tempArray.Length > 1)
        {


            for (int i = 0; i < reservedDigits; i++)
            {
                if (i < tempArray[1].Length)
                    Retstr += tempArray[1][i];
                else
                    Retstr += "0";
            }
        }
        else
        {
            for (int i = 0; i < reservedDigits; i++)
            {
                Retstr += "0";
            }
        }

        return Retstr;
    }




    /// <summary>
    /// /获得服务器下发的金额
    /// </summary>
    public long GetServerMoney(long guessMoney)
    {
        if (guessMoney == 0)
            return 0;
        if (ServerMoneys == null)
        {
            return 0;
        }
        else
        {
            for (int i = 0; i < ServerMoneys.Count; i++)
            {
                // Each bracket excludes its min and includes its max, and the first match wins.
                // For example, with a bracket from 1000 to 5000, a guess of 1000 misses it and
                // 5000 hits it. isMingju selects room_23_fee over room_normal_fee.
                if (guessMoney > ServerMoneys[i].min_value && guessMoney <= ServerMoneys[i].max_value)
                {
                    if (isMingju == true)
                    {
                        return ServerMoneys[i].room_23_fee;
                    }
                    else
                        return ServerMoneys[i].room_normal_fee;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 小数保留两位(测试，未支持非整数)
    /// 12345>12.34      5000>0.50  (cept 小数点)
    /// </summary>
    public static string ChangeIntTwo(long num, int cept = 0, int reservedDigits = 2)
    {
        string Retstr = string.Empty;
        string temp = num.ToString();
        if (temp.Length > cept)
        {
            // Digits after the dot are taken from the string or padded with "0": 123456789 with
            // cept 8 and one digit gives 1.2, and 12 with cept 1 gives 1.20.
            int beforeDot = temp.Length - cept;
            for (int i = 0; i < beforeDot; i++)
            {
                Retstr += temp[i];
            }
            Retstr += ".";

            for (int i = beforeDot; i < beforeDot + reservedDigits; i++)
            {
                if (i < temp.Length)
                    Retstr += temp[i];
                else
                    Retstr += "0";
            }
        }
        else
        {
            Retstr = "0.";
            Retstr = temp;
        }
        return Retstr;
    }

    /// <summary>
    /// 竞猜万，亿  ,state: 1 总区间最高 2 每个区间最高
    /// </summary>
    public string getwan(long num, byte reservedDigits = 1, int state = 0)
    {
        string param = string.Empty;
        long a = num;
        // Example: 123456789 gives 1.2亿 and 56789 gives 5.6万, each truncated to one digit by
        // default. Amounts below 10000 are shown as the plain number through an int cast.
        if (a >= 100000000)
        {
            param = ChangeIntTwo(a, 8, reservedDigits) + "亿";
        }
        else if (a >= 10000)
        {
            param = ChangeIntTwo(a, 4, reservedDigits) + "万";
        }
        else
        {
            param = ((int)a).ToString();
        }

        // Applies only for state 1 or 2 and only while isSwitch and isWorldCup both hold. An
        // amount above the cap in 亿 is then replaced by the cap followed by 亿+, e.g. a cap of 3
        // and 350000000 gives 3亿+. The long literal keeps the multiplication from overflowing int.
        if (state == 1 && isWorldCup && isSwitch)
        {
            long limit = WorldCupAllMaxMoney * 100000000L;
            if (a > limit)
            {
                param = WorldCupAllMaxMoney + "亿+";
            }

        }

        if (state == 2 && isWorldCup && isSwitch)
        {
            long limit = WorldCupPerMaxMoney * 100000000L;
            if (a > limit)
            {
                param = WorldCupPerMaxMoney + "亿+";
            }

        }

        return param;
    }
    #endregion
}
