/*
 * Turns the service's CGI answers for records, player info and study progress into their events.
 * OnRecordsAnswer is one of the partial handlers that OnAnswer calls in turn, and it acts only on
 * RspCGI answers whose nCmd is one of five commands. The two record commands pass the answer's
 * bytes on unparsed, with the HTTP code folded into a result. The other three parse the bytes as
 * UTF-8 JSON and copy named fields into message objects. Setting handled makes OnAnswer return
 * without also dispatching the answer under its RspCGI id.
 */
using System;
using System.Collections.Generic;
using RenviNor;

/// <summary>
/// The web service answers of the records and the school: the PC record list and one PC record
/// (text, as MsgCGISearchChessBook), a record player's information (JSON, as MsgCGIChessPlayerInfo)
/// and the study progress (JSON), each as its event.
/// </summary>
public partial class TSDKService
{
    static partial void OnRecordsAnswer(int id, object value, ref bool handled)
    {
        // Any other id leaves handled as it was, so the other handlers' decisions stand.
        if (id != (int)TSDKToUnity.RspCGI)
        {
            return;
        }
        T2UMsgCGIRsp rsp = (T2UMsgCGIRsp)value;
        // nCmd is the command that asked for this answer, read as a UnityToTSDK value to pick the
        // parser.
        switch ((UnityToTSDK)rsp.nCmd)
        {
            case UnityToTSDK.CGIQueryPCChessManual:
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIQueryPCChessManual, SearchChessBook(rsp));
                break;
            case UnityToTSDK.CGIDownloadPCChessManual:
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDkCGIDownloadPCChessManual, SearchChessBook(rsp));
                break;
            case UnityToTSDK.CGIQeruyChessPlayerInfo:
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIQeruyChessPlayerInfo, ChessPlayerInfo(Json(rsp)));
                break;
            case UnityToTSDK.CGIGetStudyProgress:
                // The position is three separate ints: section, node and step.
                Dictionary<string, object> get = Json(rsp);
                MsgCGIGetStudyProgress progress = new MsgCGIGetStudyProgress();
                progress.ret = CGIMaker.GetJsonInt(get, "ret");
                progress.msg = CGIMaker.GetJsonString(get, "msg");
                progress.studysection = CGIMaker.GetJsonInt(get, "studysection");
                progress.studynode = CGIMaker.GetJsonInt(get, "studynode");
                progress.studystep = CGIMaker.GetJsonInt(get, "studystep");
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKIGetStudyProgress, progress);
                break;
            case UnityToTSDK.CGIPsuhStudyProgress:
                Dictionary<string, object> push = Json(rsp);
                MsgCGIPushStudyProgress pushed = new MsgCGIPushStudyProgress();
                pushed.ret = CGIMaker.GetJsonInt(push, "ret");
                pushed.msg = CGIMaker.GetJsonString(push, "msg");
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKIPushStudyProgress, pushed);
                break;
            // A CGI answer for any other command returns before handled is set, so another part or
            // the plain RspCGI event can still take it.
            default:
                return;
        }
        // Only the five listed commands reach this line, since default returns first.
        handled = true;
    }

    /// <summary>
    /// The answer's text as it came; result 0 when the service answered (HTTP 200).
    /// </summary>
    static MsgCGISearchChessBook SearchChessBook(T2UMsgCGIRsp rsp)
    {
        MsgCGISearchChessBook msg = new MsgCGISearchChessBook();
        // HTTP 200 becomes result 0, and any other code is kept as the result, so a 404 answer
        // reaches listeners as result 404.
        msg.result = rsp.nHttpCode == 200 ? 0 : rsp.nHttpCode;
        msg.data = new byte[rsp.nDataLen];
        // Only the first nDataLen bytes belong to the answer, so the copy is sized by nDataLen and
        // not by bData's length.
        Buffer.BlockCopy(rsp.bData, 0, msg.data, 0, rsp.nDataLen);
        return msg;
    }

    /// <summary>
    /// Decodes the first nDataLen bytes as UTF-8 and parses them; the as cast yields null when the
    /// parsed value is not a Dictionary&lt;string, object&gt;.
    /// </summary>
    static Dictionary<string, object> Json(T2UMsgCGIRsp rsp)
    {
        return MiniJSON.Json.Deserialize(System.Text.Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen)) as Dictionary<string, object>;
    }

    /// <summary>
    /// Copies each player field by its JSON key; uid is read as a long, and the names and the
    /// avatar and album strings as strings, the rest as ints.
    /// </summary>
    static MsgCGIChessPlayerInfo ChessPlayerInfo(Dictionary<string, object> json)
    {
        MsgCGIChessPlayerInfo info = new MsgCGIChessPlayerInfo();
        info.uid = CGIMaker.GetJsonLong(json, "uid");
        info.gender = CGIMaker.GetJsonInt(json, "gender");
        info.nickname = CGIMaker.GetJsonString(json, "nickname");
        info.surename = CGIMaker.GetJsonString(json, "surename");
        info.globalname = CGIMaker.GetJsonString(json, "globalname");
        info.grade = CGIMaker.GetJsonInt(json, "grade");
        info.suregrade = CGIMaker.GetJsonInt(json, "suregrade");
        info.occupation = CGIMaker.GetJsonInt(json, "occupation");
        info.country = CGIMaker.GetJsonInt(json, "country");
        info.mark = CGIMaker.GetJsonInt(json, "mark");
        info.clienttype = CGIMaker.GetJsonInt(json, "clienttype");
        info.avatarid = CGIMaker.GetJsonInt(json, "avatarid");
        info.avatar_md5 = CGIMaker.GetJsonString(json, "avatar_md5");
        info.platalbum = CGIMaker.GetJsonString(json, "platalbum");
        info.last_perf = CGIMaker.GetJsonString(json, "last_perf");
        info.won = CGIMaker.GetJsonInt(json, "won");
        info.lost = CGIMaker.GetJsonInt(json, "lost");
        info.promotion_won = CGIMaker.GetJsonInt(json, "promotion_won");
        info.promotion_lost = CGIMaker.GetJsonInt(json, "promotion_lost");
        info.friend_won = CGIMaker.GetJsonInt(json, "friend_won");
        info.friend_lost = CGIMaker.GetJsonInt(json, "friend_lost");
        info.match_won = CGIMaker.GetJsonInt(json, "match_won");
        info.match_lost = CGIMaker.GetJsonInt(json, "match_lost");
        return info;
    }
}
