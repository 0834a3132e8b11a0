/*
 * Reads the hall's answers. Mail counts and mail changes go to MailDataMgr. A gift (donner) notice
 * goes to RankManager and FriendData. A web service answer is turned into UTF-8 text and read by
 * OnHallCGIAnswer. The mail and donner cases leave handled false, so the same answer can still be
 * taken by another handler. A web service answer counts as handled only when OnHallCGIAnswer reads
 * its command; otherwise a handler that checks handled, such as OnLoginAnswer, can still read it.
 */
using System.Collections.Generic;
using System.Linq;
using RenviNor;

/// <summary>
/// The hall answers that the mail and rank data keep before their events go out, and the hall's
/// web service answers (JSON text), read into the types that their commands take.
/// </summary>
public partial class TSDKService
{
    static partial void OnHallAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            // The mail cases only store state and leave handled as it was.
            case (int)TSDKMessageEvnet.OnTSDKMailNum:
                MailDataMgr.GetInstance().SetServerMailNumInfo((T2UMsgMailNum)value);
                break;
            case (int)TSDKMessageEvnet.OnTSDKMessageChange:
                MailDataMgr.GetInstance().SetLastMailChangeType((T2UMsgMessageChange)value);
                break;
            case (int)TSDKMessageEvnet.OnTSDKGiveDonnerPara:
                T2UMsgGiveDonnerPara donner = (T2UMsgGiveDonnerPara)value;
                // Only the first iNodeNum entries of astDonnerInfo are valid. Take stops at the
                // array's end, so an iNodeNum of 3 passes three entries, and a count larger than
                // the array passes the whole array.
                SingletonBase<RankManager>.instance.AddDonner(donner);
                // The friend screen's list takes the same state (FriendData, by uin).
                SingletonBase<FriendData>.instance.AddDonnerInfo(donner.astDonnerInfo.Take(donner.iNodeNum).ToArray());
                break;
            case (int)TSDKToUnity.RspCGI:
                T2UMsgCGIRsp rsp = (T2UMsgCGIRsp)value;
                // Only the first nDataLen bytes of bData hold the answer, so the rest of the
                // buffer is not decoded.
                OnHallCGIAnswer((UnityToTSDK)rsp.nCmd, System.Text.Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen), ref handled);
                break;
        }
    }

    /// <summary>
    /// Each answer holds "result" (0 done) and the values named below.
    /// </summary>
    static void OnHallCGIAnswer(UnityToTSDK cmd, string text, ref bool handled)
    {
        Dictionary<string, object> json = MiniJSON.Json.Deserialize(text) as Dictionary<string, object>;
        // If the text is not a JSON object, json is null and result becomes -1, so listeners see a
        // failure instead of 0.
        int result = json == null ? -1 : CGIMaker.GetJsonInt(json, "result");
        switch (cmd)
        {
            case UnityToTSDK.CGIGetDiamond:
                BeanDiamandInfo beans = new BeanDiamandInfo();
                beans.beanNumber = CGIMaker.GetJsonLong(json, "bean");
                beans.diamondNumber = CGIMaker.GetJsonLong(json, "diamond");
                // The own player's balance, which the mail screen shows.
                PlayerDataMgr.GetInstance().SetSelfDiamondAndHappyBean((int)beans.diamondNumber, beans.beanNumber);
                // The balance is stored before the event goes out, so listeners already read the
                // new values.
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKBeanAndDiamond, beans);
                break;
            case UnityToTSDK.CGISelectDan:
                MsgCGISelectDan dan = new MsgCGISelectDan();
                dan.result = result;
                dan.Dan = CGIMaker.GetJsonInt(json, "dan");
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGISelectedDan, dan);
                break;
            case UnityToTSDK.CGIMailReaded:
                CGIMailReaded readed = new CGIMailReaded();
                readed.Result = result;
                // This answer also carries the balance after reading the mail, and it is stored
                // before the event goes out.
                PlayerDataMgr.GetInstance().SetSelfDiamondAndHappyBean(CGIMaker.GetJsonInt(json, "diamond"), CGIMaker.GetJsonLong(json, "bean"));
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKMessageReaded, readed);
                break;
            case UnityToTSDK.CGIRevDonner:
                MsgCGIRevDonner rev = new MsgCGIRevDonner();
                rev.result = result;
                rev.LeftNum = CGIMaker.GetJsonInt(json, "leftnum");
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKFriendMailReaded, rev);
                break;
            case UnityToTSDK.CGIGivenDonner:
                MsgCGIGivenDonner given = new MsgCGIGivenDonner();
                given.result = result;
                given.LeftNum = CGIMaker.GetJsonInt(json, "leftnum");
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIGivenDonner, given);
                break;
            case UnityToTSDK.CGIMsgBox:
                MsgCGIMsgBox box = new MsgCGIMsgBox();
                box.result = result;
                // Each list entry is one JSON object. Its fields fill one MsgInfo, and the entries
                // are added in the order the server sends them.
                foreach (object item in CGIMaker.GetJsonList(json, "msginfolist"))
                {
                    Dictionary<string, object> m = item as Dictionary<string, object>;
                    MsgInfo info = new MsgInfo();
                    info.MsgID = CGIMaker.GetJsonInt(m, "msgid");
                    info.Sketch = CGIMaker.GetJsonString(m, "sketch");
                    info.NickName = CGIMaker.GetJsonString(m, "nickname");
                    info.Time = CGIMaker.GetJsonString(m, "time");
                    info.MsgContext = CGIMaker.GetJsonString(m, "msgcontext");
                    box.msginfolist.Add(info);
                }
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIMsgBox, box);
                break;
            default:
                // A command not read here returns before handled is set, which leaves it for
                // OnCGIAnswer and the other readers.
                return;
        }
        // Only the commands read above reach this line.
        handled = true;
    }
}
