using System.Text;
using RenviNor;

/// <summary>
/// The login answers: the TSDK login (LoginManager.OnNotifyLoginInfo, the own player's uin), the
/// platform profile (LoginManager.OnNotifySelfInfo, PlayerDataMgr.SetSelfInfo), the game server login
/// (LoginManager.OnRspGameLoginSuccess), the update command (GlobalView.SetUpdateInfo) and the
/// web service answers, read by CGIMaker and passed on by the request they answer.
/// </summary>
public partial class TSDKService
{
    static partial void OnLoginAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            case (int)TSDKToUnity.NotifyLoginInfo:
                LoginManager.instance.OnNotifyLoginInfo((T2UMsgSetLoginInfo)value);
                PlayerLoginDataMgr.GetInstance().SetLoginDataUin(((T2UMsgSetLoginInfo)value).loginUin);
                // The own player (seat 0) is the signed-in account from here, before any game.
                PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).playerUin = ((T2UMsgSetLoginInfo)value).loginUin;
                handled = true;
                break;
            case (int)TSDKToUnity.NotifySelfInfo:
                LoginManager.instance.OnNotifySelfInfo((T2UMsgSelfInfo)value);
                PlayerDataMgr.GetInstance().SetSelfInfo((T2UMsgSelfInfo)value);
                handled = true;
                break;
            case (int)TSDKMessageEvnet.OnTSDKLoginSuccess:
                LoginManager.instance.OnRspGameLoginSuccess((T2UMsgGameLoginSuccess)value);
                PlayerDataMgr.GetInstance().SetSelfPlayerStatus(PLAYER_STATUS.LoginMSDK);
                break;
            case (int)TSDKMessageEvnet.OnGameUICMD:
                GlobalView.Instance.SetUpdateInfo((T2UMsgGameUICMD)value);
                GlobalView.Instance.SetRecvUpdateInfo(true);
                break;
            case (int)TSDKToUnity.RspCGI:
                if (!handled)
                    OnCGIAnswer((T2UMsgCGIRsp)value);
                handled = true;
                break;
        }
    }

    /// <summary>
    /// The answer of a web service request: JSON text, by the request it answers (nCmd).
    /// </summary>
    static void OnCGIAnswer(T2UMsgCGIRsp rsp)
    {
        string json = Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen);
        switch ((UnityToTSDK)rsp.nCmd)
        {
            case UnityToTSDK.TXWQPlayerLoginByOpenQQ:
                LoginManager.instance.ResponseTXWQPlayerLoginByOpenQQ(CGIMaker.ParseCheckRegisterInfo(json));
                break;
            case UnityToTSDK.CGIGetChessHeaderUrl:
                dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIGetChessHeaderUrl, CGIMaker.ParseGetChessHeaderUrl(json));
                break;
            case UnityToTSDK.CGICheckRegisterName:
                dispatcher.Dispatch(TSDKMessageEvnet.OnCGICheckRegisterName, CGIMaker.ParseRegisterName(json));
                break;
            case UnityToTSDK.CGICheckAutoRegisterName:
                dispatcher.Dispatch(TSDKMessageEvnet.OnCGICheckAutoRegisterName, CGIMaker.ParseRegisterName(json));
                break;
            case UnityToTSDK.CGIRegisterPlayerInfo:
                dispatcher.Dispatch(TSDKMessageEvnet.OnCGIRegisterPlayerInfo, CGIMaker.ParseRegisterPlayerInfo(json));
                break;
            case UnityToTSDK.CGIRequest2PlayerInfo:
                dispatcher.Dispatch(TSDKMessageEvnet.OnCGIRequest2PlayerInfo, json);
                break;
            case UnityToTSDK.CGIRequestBetHistory:
                dispatcher.Dispatch(TSDKToUnity.OnCGIRequestBetHistory, json);
                break;
            case UnityToTSDK.CGIRequestMobileBetAwardFirstTime:
                dispatcher.Dispatch(TSDKToUnity.OnCGIRequestMobileBetAwardFirstTime, json);
                break;
            default:
                Log.Warning("TSDKService CGI answer " + rsp.nCmd + " (http " + rsp.nHttpCode + ") has no reader");
                break;
        }
    }
}
