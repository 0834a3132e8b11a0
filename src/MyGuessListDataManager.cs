/*
 * Keeps the user's bet records for the current game and for history. AddCurrentGuessData rebuilds
 * the current list from a server reply, keeping only bets whose game is not over, and sorts them
 * newest first through GuessDetailData.CompareTo. It then invokes each non-null registered
 * callback with null. GetSupportBlackInRoom later searches that list.
 */
using System;
using Apollo;
using System.Collections.Generic;
using System.Linq;
using proto;


public class GuessDetailData : IComparable<GuessDetailData>
{
 	/// <summary>
	/// 结果：0黑赢，1白赢，2平局，3棋局未结束
	/// </summary>
	public enum ResultType
	{
		/// <summary>
		/// 黑赢
		/// </summary>
		BlackWin = 0,
        /// <summary>
        /// 白赢
        /// </summary>
        WhiteWin = 1,
        /// <summary>
        /// 平局
        /// </summary>
        Tie = 2,
        /// <summary>
        /// 棋局未结束
        /// </summary>
        GameNotOver = 3,		
	}

    public int room_no;
    public int serverid;
	public string blackname;
	public string whitename;
	public bool supportblack;
	public long betAmount;
	public ResultType result;
	public long winAmount;
    public DateTime betTime;
	public int stage;
	public ClientType clientType;

    /// <summary>
    /// 排序，按下注时间倒序排序
    /// </summary>
    public int CompareTo(GuessDetailData other)
    {
        // Negating the comparison puts the newer betTime first.
        return -betTime.CompareTo(other.betTime);
    }
}

public class MyGuessListDataManager : SingletonBase<MyGuessListDataManager>
{
    private List<GuessDetailData> currentGuessList = new List<GuessDetailData>();
    private List<GuessDetailData> historyGuessList = new List<GuessDetailData>();
    public List<CallBack> CallBacks = new List<CallBack>();

    public List<GuessDetailData> CurrentGuessList
    {
        get { return currentGuessList; }
    }

    public List<GuessDetailData> HistoryGuessList
    {
        get { return historyGuessList; }
    }

    /// <summary>
    /// 加载本局之前清空列表数据(避免切后台接到推包数据出现重复数据)
    /// </summary>
    public void AddCurrentGuessData(proto.MyRoomBetInfoResponse response)
    {
		Log.Info("response.bet_info.Count"+response.bet_info.Count );
        currentGuessList.Clear();
        for (int i = 0, n = response.bet_info.Count; i < n; ++i)
        {
            var info = response.bet_info[i];
            var data = new GuessDetailData();
            data.room_no = info.room_no.Value;
            // A missing server_id is recorded as 1 and logged as an error.
            data.serverid = (info.server_id == null ? 1 : info.server_id.Value);
            if (info.server_id == null)
            {
                Log.Error("!info.server_id.HasValue");
            }
			else{
				Log.Info("info.server_id.HasValue="+info.server_id.Value);
			}

			data.result = (GuessDetailData.ResultType)info.result.Value;
			Log.Info("data.result"+data.result);
			// 只保护未完局的信息
			if(data.result == GuessDetailData.ResultType.GameNotOver)
			{
                data.blackname = info.black_name;
                data.whitename = info.white_name;
                data.supportblack = info.bet_black.Value;
                data.betAmount = info.bet_amount.Value;
                // A negative win_amount is stored as is; otherwise the stake is added. Bet 100
                // with win 50 gives 150, while win -100 stays -100.
                if (info.win_amount.Value < 0)
                {
                    data.winAmount = info.win_amount.Value;
                }
                else
                {
                    data.winAmount = info.bet_amount.Value + info.win_amount.Value;
                }
                data.stage = info.stage.Value;
                data.clientType = (ClientType)info.client_type.Value;
                data.betTime = Common.UnixToDataTime(info.bet_time.Value);
                currentGuessList.Add(data);
			}
        }
        currentGuessList.Sort();
        for (int i = 0; i < CallBacks.Count; ++i)   //通知界面更新
        {
            if (CallBacks[i] != null)
            {
                CallBacks[i](null);
            }
        }
    }

    // 查询指定房间我的猜测信息
    // 返回true查询成功
    // 返回false未查询到结果
    // supportBlack：是否支持黑方
    public bool GetSupportBlackInRoom(int roomid, out bool supportBlack)
    {
        bool foundedResult = false;
        supportBlack = false;
        // 获取接到的最后一条消息的数据
        int lastStage = 0;
        // Keeps the entry with the highest stage for the room. Because of >=, a later list entry
        // wins on equal stages, which after the newest-first sort is the older bet. Entries with a
        // negative stage never match, because lastStage starts at 0.
        foreach (GuessDetailData data in currentGuessList)
        {
            if (data.room_no == roomid && data.stage >= lastStage)
            {
                supportBlack = data.supportblack;
                lastStage = data.stage;
                foundedResult = true;
            }
        }
        return foundedResult;
    }

    public void AddHistoryGuessData(GuessDetailData data)
    {
        // Nothing is cleared or sorted here, so adding the same record twice leaves it in the list
        // twice.
        historyGuessList.Add(data);
    }
}
