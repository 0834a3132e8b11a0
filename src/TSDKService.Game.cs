using RenviNor;
using ZalnoMex;

/// <summary>
/// The game and live answers: game notifications go to TSDKGameProcess, live frames to
/// TSDKLiveProcess, which dispatch their own events.
/// </summary>
public partial class TSDKService
{
    static partial void OnGameAnswer(int id, object value, ref bool handled)
    {
        switch (id)
        {
            case (int)TSDKMessageEvnet.OnTSDKGameMessage:
                OnGameMessage((T2UMsgGameMessage)value);
                handled = true;
                break;
            case (int)TSDKMessageEvnet.OnTSDKUserEnter:
                // The seat goes to the players' data; the event goes on to the room.
                PlayerDataMgr.GetInstance().AddPlayer((T2UMsgUserEnter)value);
                break;
            case (int)TSDKMessageEvnet.OnTSDKBroadcastData:
                // Process dispatches OnTSDKBroadcastData itself once the last part is in; a
                // show entered from a list goes to LiveProcess, which opens the live scene on it.
                if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")
                    TSDKLiveProcess.Process((T2UMsgBroadcastDataPara)value);
                else
                    TSDKLiveProcess.LiveProcess((T2UMsgBroadcastDataPara)value);
                handled = true;
                break;
            case (int)TSDKMessageEvnet.OnTSDKNotifyBroadcastData:
                TSDKLiveProcess.Process((T2UMsgNotifyBroadcastDataPara)value);
                handled = true;
                break;
            case (int)TSDKToUnity.NotifyTransparentData:
                TSDKLiveProcess.Process((T2UMsgNotifyTransparentData)value);
                handled = true;
                break;
            case (int)TSDKToUnity.RspCGI:
                // The situation judge (web AI) of the game, live and record boards.
                T2UMsgCGIRsp rsp = (T2UMsgCGIRsp)value;
                if (rsp.nCmd == (int)UnityToTSDK.CGIJudgeSituation)
                {
                    dispatcher.Dispatch(TSDKMessageEvnet.OnTSDKCGIJudgeSituation, CGIMaker.ParseJudgeSituation(System.Text.Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen)));
                    handled = true;
                }
                // The game master's answers (the event's value is the request's cmdId).
                else if (rsp.nCmd == (int)UnityToTSDK.REQ_CGI_CallGM || rsp.nCmd == (int)UnityToTSDK.REQ_CGI_CallGMUncivilizedLanguage)
                {
                    System.Collections.Generic.Dictionary<string, object> json = MiniJSON.Json.Deserialize(System.Text.Encoding.UTF8.GetString(rsp.bData, 0, rsp.nDataLen)) as System.Collections.Generic.Dictionary<string, object>;
                    Msg_CGI_RSO_CallGM gm = new Msg_CGI_RSO_CallGM();
                    gm.result = CGIMaker.GetJsonInt(json, "result");
                    gm.resultstr = CGIMaker.GetJsonString(json, "resultstr");
                    gm.uin = (uint)CGIMaker.GetJsonInt(json, "uin");
                    gm.time = (uint)CGIMaker.GetJsonInt(json, "time");
                    gm.resultid = (uint)CGIMaker.GetJsonInt(json, "resultid");
                    gm.errormsg = CGIMaker.GetJsonString(json, "errormsg") ?? string.Empty;
                    dispatcher.Dispatch((TSDKMessageEvnet)rsp.nCmd, gm);
                    handled = true;
                }
                break;
        }
    }

    /// <summary>
    /// A game notification: a TDR frame (CNotifyGameDataTdrHGPara) around one SoNotifyMsgTV.
    /// </summary>
    static void OnGameMessage(T2UMsgGameMessage message)
    {
        CNotifyGameDataTdrHGPara para = new CNotifyGameDataTdrHGPara();
        byte[] body = message.messageBody;
        tsf4g_tdr_csharp.TdrError.ErrorType ret = para.Decode(ref body, message.messageLen);
        if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            Log.Error("TSDKService game message not read: " + ret);
            return;
        }
        TSDKGameProcess.Process(para.stValue);
    }
}
