using System;
using System.Collections.Generic;
using RenviNor;

/// <summary>
/// The betting services of the live shows: the player's bet history, the first-time gift and the
/// two players' records (JSON answers that their commands hand over as text).
/// </summary>
public partial class CGIMaker
{
    /// <summary>
    /// A player's record for the bet panel: recent wins and losses and wins against the other
    /// player.
    /// </summary>
    public class CBetPlayerMatchInfo
    {
        public int m_nGradeWin;
        public int m_nGradeLose;
        public int m_nOtherPlayerWin;
    }

    public static U2TMsgCGIReq MyBetHistoryRequest(string uid, int optype)
    {
        return Make(UnityToTSDK.CGIRequestBetHistory, new Dictionary<string, object> { { "uid", uid }, { "optype", optype } });
    }

    public static U2TMsgCGIReq MobileBetAwardFirstTimeRequest()
    {
        return Make(UnityToTSDK.CGIRequestMobileBetAwardFirstTime, new Dictionary<string, object>());
    }

    public static U2TMsgCGIReq Request2PlayerInfoMake(string roomid, string whiteid, string blackid)
    {
        return Make(UnityToTSDK.CGIRequest2PlayerInfo, new Dictionary<string, object>
        {
            { "roomid", roomid }, { "whiteid", whiteid }, { "blackid", blackid }
        });
    }

    /// <summary>
    /// The bet history answer: "betlist", one entry per bet, replaces the history list.
    /// </summary>
    public static void ParseMyBetHistoryResponse(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        List<GuessDetailData> history = SingletonBase<MyGuessListDataManager>.instance.HistoryGuessList;
        history.Clear();
        foreach (object item in GetJsonList(data, "betlist"))
        {
            Dictionary<string, object> bet = item as Dictionary<string, object>;
            if (bet == null)
            {
                continue;
            }
            GuessDetailData guess = new GuessDetailData();
            guess.room_no = GetJsonInt(bet, "room_no");
            guess.serverid = GetJsonInt(bet, "server_id");
            guess.blackname = GetJsonString(bet, "black_name");
            guess.whitename = GetJsonString(bet, "white_name");
            guess.supportblack = GetJsonInt(bet, "bet_black") != 0;
            guess.betAmount = GetJsonLong(bet, "bet_amount");
            guess.result = (GuessDetailData.ResultType)GetJsonInt(bet, "result");
            guess.winAmount = GetJsonLong(bet, "win_amount");
            guess.stage = GetJsonInt(bet, "stage");
            guess.clientType = (Apollo.ClientType)GetJsonInt(bet, "client_type");
            guess.betTime = Common.UnixToDataTime(GetJsonLong(bet, "bet_time"));
            history.Add(guess);
        }
        history.Sort();
    }

    /// <summary>
    /// The two players' records answer: "white" and "black", each with win, lose and otherwin.
    /// </summary>
    public static void ParserResponse2PlayerInfo(string json, out CBetPlayerMatchInfo white, out CBetPlayerMatchInfo black)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        white = ReadPlayerMatchInfo(GetJsonDictionary(data, "white"));
        black = ReadPlayerMatchInfo(GetJsonDictionary(data, "black"));
    }

    static CBetPlayerMatchInfo ReadPlayerMatchInfo(Dictionary<string, object> player)
    {
        CBetPlayerMatchInfo info = new CBetPlayerMatchInfo();
        info.m_nGradeWin = GetJsonInt(player, "win");
        info.m_nGradeLose = GetJsonInt(player, "lose");
        info.m_nOtherPlayerWin = GetJsonInt(player, "otherwin");
        return info;
    }
}
