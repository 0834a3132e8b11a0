using System;
using System.Collections.Generic;
using System.Text;
using RenviNor;

/// <summary>
/// The game room's web service requests: the situation judge (web AI) of a board.
/// </summary>
public partial class CGIMaker
{
    /// <summary>
    /// The board goes as one string of its points row by row ('0' empty, '1' black, '2' white),
    /// with who asks (strType) and the board size.
    /// </summary>
    public static U2TMsgCGIReq JudgeSituationMake(JudgeSituation js)
    {
        StringBuilder board = new StringBuilder(js.boardsize * js.boardsize);
        for (int y = 0; y < js.boardsize; y++)
        {
            for (int x = 0; x < js.boardsize; x++)
            {
                board.Append(js.cells[x, y]);
            }
        }
        return Make(UnityToTSDK.CGIJudgeSituation, new Dictionary<string, object>
        {
            { "type", js.strType }, { "boardsize", js.boardsize }, { "board", board.ToString() }
        });
    }

    /// <summary>
    /// The judge's answer: points, captures, the leader and by how much, the komi, the asked type,
    /// and the owner of every point in the same row-by-row string as the request.
    /// </summary>
    public static CGIJudgeSituation ParseJudgeSituation(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        CGIJudgeSituation msg = new CGIJudgeSituation();
        if (data == null) return msg;
        msg.fBlackPoints = GetJsonFloat(data, "blackpoints");
        msg.fWhitePoints = GetJsonFloat(data, "whitepoints");
        msg.iBlackCapture = GetJsonInt(data, "blackcapture");
        msg.iWhiteCapture = GetJsonInt(data, "whitecapture");
        msg.iWinner = GetJsonInt(data, "winner");
        msg.iWinnerPoint = GetJsonFloat(data, "winnerpoint");
        msg.fKomi = GetJsonFloat(data, "komi");
        msg.strType = GetJsonString(data, "type");
        int size = GetJsonInt(data, "boardsize");
        string board = GetJsonString(data, "result") ?? string.Empty;
        msg.result = new char[size, size];
        for (int i = 0; i < size * size && i < board.Length; i++)
        {
            msg.result[i % size, i / size] = board[i];
        }
        return msg;
    }

    static float GetJsonFloat(Dictionary<string, object> json, string key)
    {
        object value;
        return json.TryGetValue(key, out value) && value != null ? Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture) : 0f;
    }
}
