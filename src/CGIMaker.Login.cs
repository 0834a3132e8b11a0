/*
 * Builds the login side's requests for a record's two head pictures and for checking and
 * registering a player name, and reads each JSON answer into its message. Each Make method gives
 * its body to the shared Make, which sets the address from the command. Each Parse method reads
 * the answer text of its own request and turns an answer that is not a JSON object into result -1
 * with empty fields.
 */
using System.Collections.Generic;
using RenviNor;

/// <summary>
/// The login side's web service requests and answers: the head pictures of a record's two
/// players, and the register-name checks and the registration of a new player.
/// </summary>
public partial class CGIMaker
{
    /// <summary>
    /// The request carries both sides' uin and account, and the answer's playerlist holds one entry
    /// per player.
    /// </summary>
    public static U2TMsgCGIReq GetChessHeaderUrlMake(GetChessHeaderReq req)
    {
        return Make(UnityToTSDK.CGIGetChessHeaderUrl, new Dictionary<string, object>
        {
            { "selfuin", req.slefUin }, { "selfaccount", req.slefAccount },
            { "otheruin", req.otherUin }, { "otheraccount", req.otherAccount }
        });
    }

    public static MsgCGIGetChessHeaderUrl ParseGetChessHeaderUrl(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        MsgCGIGetChessHeaderUrl msg = new MsgCGIGetChessHeaderUrl();
        // -1 marks an answer that is not a JSON object, while a missing result key reads as 0.
        msg.cgiresult = data == null ? -1 : GetJsonInt(data, "result");
        List<object> players = data == null ? null : GetJsonList(data, "playerlist");
        if (players != null)
        {
            foreach (object item in players)
            {
                Dictionary<string, object> player = item as Dictionary<string, object>;
                // Entries that are not objects are skipped, a missing uin gives 0 and a missing
                // headerurl an empty string.
                if (player == null) continue;
                MsgChessPlayerInfo info = new MsgChessPlayerInfo();
                info.uin = GetJsonUint(player, "uin");
                info.headerurl = GetJsonString(player, "headerurl");
                msg.playerlist.Add(info);
            }
        }
        return msg;
    }

    /// <summary>
    /// Checks a name the player typed (CGICheckRegisterName) or one made for the player
    /// (CGICheckAutoRegisterName).
    /// </summary>
    public static U2TMsgCGIReq CheckRegisterNameMake(UnityToTSDK cmd, string name)
    {
        // The caller's cmd picks the service, and both checks send the same name field.
        return Make(cmd, new Dictionary<string, object> { { "name", name } });
    }

    public static MsgCGIRegisterName ParseRegisterName(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        MsgCGIRegisterName msg = new MsgCGIRegisterName();
        msg.result = data == null ? -1 : GetJsonInt(data, "result");
        msg.name = data == null ? string.Empty : GetJsonString(data, "name");
        return msg;
    }

    public static U2TMsgCGIReq RegisterPlayerInfoMake(string name, int gender)
    {
        return Make(UnityToTSDK.CGIRegisterPlayerInfo, new Dictionary<string, object> { { "name", name }, { "gender", gender } });
    }

    public static MsgCGIRegisterPlayerInfo ParseRegisterPlayerInfo(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        MsgCGIRegisterPlayerInfo msg = new MsgCGIRegisterPlayerInfo();
        msg.result = data == null ? -1 : GetJsonInt(data, "result");
        msg.name = data == null ? string.Empty : GetJsonString(data, "name");
        // uid is 0 both for a non-object answer and for an answer without uid, so only result
        // tells the two cases apart.
        msg.uid = data == null ? 0 : GetJsonUint(data, "uid");
        return msg;
    }
}
