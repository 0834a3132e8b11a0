using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RenviNor;

/// <summary>
/// Builds the web service (CGI) requests that go out through the TSDK and reads the JSON that
/// comes back. A request is a U2TMsgCGIReq: the UnityToTSDK CGI command, the service address under
/// GameUrlConfigManager.CGI_QPRootUrl and a JSON body with the request's own values; the TSDK adds
/// the logged-in player's session. The answer is JSON text in T2UMsgCGIRsp, read with the GetJson*
/// helpers (MiniJSON values: long, double, string, List, Dictionary).
/// </summary>
public partial class CGIMaker
{
    const string CGIPath = "/cgi-bin/CommonMobileCGI/";

    public static U2TMsgCGIReq QueryDiamondMake()
    {
        return Make(UnityToTSDK.CGIGetDiamond, new Dictionary<string, object>());
    }

    public static U2TMsgCGIReq BuyItemByDiamondMake(int itemId)
    {
        return Make(UnityToTSDK.CGIBuyItembyDiamond, new Dictionary<string, object> { { "itemid", itemId } });
    }

    /// <summary>
    /// Pays with beans for the game or live item on offer.
    /// </summary>
    public static U2TMsgCGIReq BuyItemByBeanMake()
    {
        return Make(UnityToTSDK.GoodsPay, new Dictionary<string, object>());
    }

    public static U2TMsgCGIReq SelectDanMake(int dan, int drop, int neverlearned)
    {
        return Make(UnityToTSDK.CGISelectDan, new Dictionary<string, object>
        {
            { "dan", dan }, { "drop", drop }, { "neverlearned", neverlearned }
        });
    }

    public static U2TMsgCGIReq GetStudyProgressMake()
    {
        return Make(UnityToTSDK.CGIGetStudyProgress, new Dictionary<string, object>());
    }

    public static U2TMsgCGIReq PushStudyProgressMake(int studysection, int studynode, int studystep)
    {
        return Make(UnityToTSDK.CGIPsuhStudyProgress, new Dictionary<string, object>
        {
            { "studysection", studysection }, { "studynode", studynode }, { "studystep", studystep }
        });
    }

    /// <summary>
    /// Records that the player has been through the beginner's guide.
    /// </summary>
    public static U2TMsgCGIReq GuideLearnMake()
    {
        return Make(UnityToTSDK.PushGuideLearnProgress, new Dictionary<string, object>());
    }

    public static U2TMsgCGIReq ReportingDataMake(USER_EPORTED snsType, int snsSubType, int count)
    {
        return Make(UnityToTSDK.CGIReportingData, new Dictionary<string, object>
        {
            { "snstype", (int)snsType }, { "snssubtype", snsSubType }, { "count", count }
        });
    }

    /// <summary>
    /// Marks a mail as read through the service that the mail names (cgi).
    /// </summary>
    public static U2TMsgCGIReq QueryMsgMailReadMake(string cgi, int msgId)
    {
        return Make(UnityToTSDK.CGIMailReaded, cgi, new Dictionary<string, object> { { "msgid", msgId } });
    }

    /// <summary>
    /// Takes the diamonds that a friend's mail gives.
    /// </summary>
    public static U2TMsgCGIReq GetRevDonnerMake(int msgId)
    {
        return Make(UnityToTSDK.CGIRevDonner, new Dictionary<string, object> { { "msgid", msgId } });
    }

    public static U2TMsgCGIReq FetchPCPlayerInfo(long uid, string name, int clientType)
    {
        return Make(UnityToTSDK.CGIQeruyChessPlayerInfo, new Dictionary<string, object>
        {
            { "uid", uid }, { "name", name }, { "clienttype", clientType }
        });
    }

    public static U2TMsgCGIReq DownPlayerChessBook(string chessId)
    {
        return Make(UnityToTSDK.CGIDownloadPCChessManual, new Dictionary<string, object> { { "chessid", chessId } });
    }

    public static U2TMsgCGIReq DownPlayerChessBookRichComment(string chessId)
    {
        return Make(UnityToTSDK.CGIDownloadPCChessRichCommentManual, new Dictionary<string, object> { { "chessid", chessId } });
    }

    /// <summary>
    /// One page of the PC records of a type; lastCode 0 is the first page, else the page after
    /// the record lastCode.
    /// </summary>
    public static U2TMsgCGIReq SearchChessBookList(int type, long lastCode = 0)
    {
        return Make(UnityToTSDK.CGIQueryPCChessManual, new Dictionary<string, object>
        {
            { "type", type }, { "lastcode", lastCode }
        });
    }

    public static U2TMsgCGIReq SearchPlayerChessBookList(int type, long lastCode, string userName)
    {
        return Make(UnityToTSDK.CGIQueryPCChessManual, new Dictionary<string, object>
        {
            { "type", type }, { "lastcode", lastCode }, { "username", userName }
        });
    }

    /// <summary>
    /// Reports a chat line to the game master: every field of the report as text.
    /// </summary>
    public static U2TMsgCGIReq InitCallGMJsonData(U2TCGICallGM report)
    {
        return Make(UnityToTSDK.REQ_CGI_CallGMUncivilizedLanguage, new Dictionary<string, object>
        {
            { "srcuin", report.srcuin }, { "srcnick", report.srcnick }, { "srcheadurl", report.srcheadurl },
            { "dstuin", report.dstuin }, { "dstnick", report.dstnick }, { "dstheadurl", report.dstheadurl },
            { "openid", report.openid }, { "openkey", report.openkey }, { "accounttype", report.accounttype },
            { "client", report.client }, { "reason", report.reason }, { "dirtywords", report.dirtywords },
            { "svrid", report.svrid }, { "roomid", report.roomid }, { "tableid", report.tableid },
            { "gametag", report.gametag }, { "boardsize", report.boardsize }, { "srccolor", report.srccolor },
            { "dstcolr", report.dstcolr }
        });
    }

    /// <summary>
    /// Logs the platform account in to the game's own account service, which registers it on the
    /// first login (TXWQPlayerLoginByOpenQQ). The TSDK encrypts the body (rsaType: RSA_CRY_TYPE);
    /// checkType 1 asks for the account's registration. The answer is read by
    /// ParseCheckRegisterInfo.
    /// </summary>
    public static U2TMsgCGIRSAReq CheckRegisterInfo(string openid, string accessToken, int accountType, int clientType, int rsaType, int checkType)
    {
        string json = MiniJSON.Json.Serialize(new Dictionary<string, object>
        {
            { "openid", openid }, { "accesstoken", accessToken }, { "accounttype", accountType },
            { "clienttype", clientType }, { "checktype", checkType }
        });
        U2TMsgCGIRSAReq req = new U2TMsgCGIRSAReq();
        req.cmdId = (int)UnityToTSDK.TXWQPlayerLoginByOpenQQ;
        req.iRsaType = rsaType;
        req.szUrl = new byte[512];
        req.nUrlLen = (short)Fill(req.szUrl, Url(UnityToTSDK.TXWQPlayerLoginByOpenQQ));
        req.szData = new byte[2048];
        req.nDataLen = Fill(req.szData, json);
        return req;
    }

    /// <summary>
    /// The account service's answer to CheckRegisterInfo: ret 0 and the account (uid, name,
    /// registration time, face, gender, and sign, the Base64 key for the PC servers).
    /// </summary>
    public static MsgCGICheckRegisterInfo ParseCheckRegisterInfo(string json)
    {
        Dictionary<string, object> data = MiniJSON.Json.Deserialize(json) as Dictionary<string, object>;
        MsgCGICheckRegisterInfo info = new MsgCGICheckRegisterInfo();
        info.ret = data == null ? -1 : GetJsonInt(data, "ret");
        info.registertime = GetJsonInt(data, "registertime");
        info.uid = GetJsonUint(data, "uid");
        info.name = GetJsonString(data, "name");
        info.faceid = GetJsonInt(data, "faceid");
        info.gender = GetJsonInt(data, "gender");
        info.sign = GetJsonString(data, "sign");
        return info;
    }

    public static string UrlEncode(string text)
    {
        return Uri.EscapeDataString(text ?? string.Empty);
    }

    public static int GetJsonInt(Dictionary<string, object> json, string key)
    {
        object value;
        return TryGetNumber(json, key, out value) ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : 0;
    }

    public static long GetJsonLong(Dictionary<string, object> json, string key)
    {
        object value;
        return TryGetNumber(json, key, out value) ? Convert.ToInt64(value, CultureInfo.InvariantCulture) : 0;
    }

    public static uint GetJsonUint(Dictionary<string, object> json, string key)
    {
        object value;
        return TryGetNumber(json, key, out value) ? Convert.ToUInt32(value, CultureInfo.InvariantCulture) : 0;
    }

    public static byte GetJsonByte(Dictionary<string, object> json, string key)
    {
        object value;
        return TryGetNumber(json, key, out value) ? Convert.ToByte(value, CultureInfo.InvariantCulture) : (byte)0;
    }

    /// <summary>
    /// The text at key, a number as its digits; empty when the key is absent.
    /// </summary>
    public static string GetJsonString(Dictionary<string, object> json, string key)
    {
        object value;
        if (json == null || !json.TryGetValue(key, out value) || value == null)
        {
            return string.Empty;
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The list at key; empty when the key is absent.
    /// </summary>
    public static List<object> GetJsonList(Dictionary<string, object> json, string key)
    {
        object value;
        if (json != null && json.TryGetValue(key, out value) && value is List<object>)
        {
            return (List<object>)value;
        }
        return new List<object>();
    }

    /// <summary>
    /// The object at key; null when the key is absent.
    /// </summary>
    public static Dictionary<string, object> GetJsonDictionary(Dictionary<string, object> json, string key)
    {
        object value;
        if (json != null && json.TryGetValue(key, out value))
        {
            return value as Dictionary<string, object>;
        }
        return null;
    }

    /// <summary>
    /// A number, or text that reads as one; anything else counts as absent.
    /// </summary>
    static bool TryGetNumber(Dictionary<string, object> json, string key, out object value)
    {
        if (json == null || !json.TryGetValue(key, out value) || value == null)
        {
            value = null;
            return false;
        }
        string text = value as string;
        if (text != null)
        {
            double number;
            long whole;
            // Digits beyond a long's range (a board's point string) are no number.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || text.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && !long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
            {
                return false;
            }
            value = text.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 ? (object)long.Parse(text, CultureInfo.InvariantCulture) : number;
        }
        return value is long || value is double || value is int || value is bool;
    }

    static U2TMsgCGIReq Make(UnityToTSDK cmd, Dictionary<string, object> body)
    {
        return Make(cmd, Url(cmd), body);
    }

    static U2TMsgCGIReq Make(UnityToTSDK cmd, string url, Dictionary<string, object> body)
    {
        U2TMsgCGIReq req = new U2TMsgCGIReq();
        req.cmdId = (int)cmd;
        req.szUrl = new byte[512];
        req.nUrlLen = (short)Fill(req.szUrl, url);
        req.szData = new byte[4096];
        req.nDataLen = Fill(req.szData, MiniJSON.Json.Serialize(body));
        return req;
    }

    /// <summary>
    /// The service's address under the CGI root of the downloaded config.
    /// </summary>
    static string Url(UnityToTSDK cmd)
    {
        return GameUrlConfigManager.GetInstance().CGI_QPRootUrl + CGIPath + cmd;
    }

    /// <summary>
    /// Writes text as UTF-8 into the fixed field and returns its byte count; text longer than the
    /// field is an error, not cut.
    /// </summary>
    static int Fill(byte[] field, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
        if (bytes.Length > field.Length)
        {
            throw new ArgumentException("CGI field holds " + field.Length + " bytes, not " + bytes.Length);
        }
        Buffer.BlockCopy(bytes, 0, field, 0, bytes.Length);
        return bytes.Length;
    }
}
