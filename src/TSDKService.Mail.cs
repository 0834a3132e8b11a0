using RenviNor;

/// <summary>
/// The mail list that MailDataMgr keeps before its event goes out, and the shop's web service
/// answers (JSON text) read into the types that their commands take.
/// </summary>
public partial class TSDKService
{
    static partial void OnMailAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            case (int)TSDKMessageEvnet.OnTSDKMessageInfo:
                // Each answer is the whole list of the player's unread mail.
                MailDataMgr.GetInstance().AddMail((T2UMsgMessageInfo)value, true);
                break;
            case (int)TSDKToUnity.RspCGI:
                T2UMsgCGIRsp rsp = (T2UMsgCGIRsp)value;
                if ((UnityToTSDK)rsp.nCmd == UnityToTSDK.CGIBuyItembyDiamond)
                {
                    var json = MiniJSON.Json.Deserialize(System.Text.Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen)) as System.Collections.Generic.Dictionary<string, object>;
                    MsgCGIBuyItemByDiamond buy = new MsgCGIBuyItemByDiamond();
                    buy.ret = json == null ? -1 : CGIMaker.GetJsonInt(json, "result");
                    dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIBuyItemByDiamond, buy);
                    handled = true;
                }
                break;
        }
    }
}
