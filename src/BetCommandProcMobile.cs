/*
 * Event commands for mobile betting. They cover requests for the user's own bets, player info, the
 * first-time award and placing a bet, plus handlers for their replies and for server pushes of bet
 * results and periodic awards. Protobuf replies come in as evt.data objects. CGI requests are
 * marshalled structs passed to TSDKService.OnTSDKMessage, and their replies arrive as strings,
 * read as JSON or parsed by CGIMaker. Results land in MyGuessListDataManager, GuessData or a
 * popup, and views are told through UIManager, EventManager or the command dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using strange.extensions.command.impl;
using sellalia;
using strange.extensions.dispatcher.eventdispatcher;
using MiniJSON;
using strange.extensions.dispatcher.api;
using strange.extensions.context.api;
using RenviNor;
/// <summary>
/// 请求我竞猜界面的区间信息
/// </summary>
public class MyRoomBetInfoRequestCommand : EventCommand
{
    public override void Execute()
    {
        Log.Warning("MyRoomBetInfoRequest");
        SingletonBase<NetCommandsFactory>.instance.BetCommands.requestMyRoomBetInfo();
    }
}
/// <summary>
/// 我竞猜界面的区间信息
/// </summary>
public class MyRoomBetInfoResponseCommand : EventCommand
{
    public override void Execute()
    {
        proto.MyRoomBetInfoResponse response = (proto.MyRoomBetInfoResponse)evt.data; ;
        Log.Warning("MyRoomBetInfoResponseCommand enter error_code: " + response.error_code);
        if (response.error_code == 0)
        {
            // The list is cleared here and again inside AddCurrentGuessData. That method also runs
            // its registered callbacks before UIManager.OnNetMessage is called.
            SingletonBase<MyGuessListDataManager>.instance.CurrentGuessList.Clear();
            SingletonBase<MyGuessListDataManager>.instance.AddCurrentGuessData(response);
            SingletonBase<UIManager>.instance.OnNetMessage();
        }
        else
        {
            // On a nonzero code the previous current-bet list is kept untouched.
            Log.Error("MyRoomBetInfoResponseCommand error_code: " + response.error_code);
        }
    }
}
/// <summary>
/// 处理竞猜结果推送
/// </summary>
public class NotifyBetResultCommand : EventCommand
{
    public override void Execute()
    {
        proto.MyBetResultResponse response = (proto.MyBetResultResponse)evt.data;
        if (response.error_code == 0)
        {
            // A GetPersonInfo query for the logged-in user's uin is dispatched before the result
            // view is shown; queryKind is passed as a fixed literal.
            RenviNor.QueryPersonInfoStruct parame = default(RenviNor.QueryPersonInfoStruct);
			parame.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
			parame.queryKind = "zhanghaohutong";
			TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo,parame);
            // BetResultView.Show decides from the current scene, room and win amount whether
            // anything is displayed at all.
            BetResultView.Show(response);
        }
        else
        {
            UnityEngine.Debug.LogError("NotifyBetResultCommand error code:" + response.error_code);
        }
    }
}
/// <summary>
/// 推送固定周期下发的竞猜道具赠送信息
/// </summary>
public class NotifyMobileBetAwardEverydayCommand : EventCommand
{
    public override void Execute()
    {
        proto.MobileBetAwardEveryDay response = (proto.MobileBetAwardEveryDay)evt.data;
        // 派发竞猜道具赠送结果的事件
        dispatcher.Dispatch(LiveCommandEvent.NotifyMobileBetAwardEverydayCmd, response.award_money);
    }
}
/// <summary>
/// 棋手信息
/// </summary>
public class Request2PlayerInfo
{
    /// <summary>
    /// The three ids are passed as strings, unchanged, to CGIMaker.Request2PlayerInfoMake.
    /// </summary>
    public string roomid;
    public string whiteid;
    public string blackid;
}
public class Request2PlayerInfoCommand : EventCommand
{
    public override void Execute()
    {
        Request2PlayerInfo info = (Request2PlayerInfo)evt.data;
        U2TMsgCGIReq req = CGIMaker.Request2PlayerInfoMake(info.roomid, info.whiteid, info.blackid);
        int reqSize = Marshal.SizeOf(req);
        // The unmanaged copy of the request exists only across the OnTSDKMessage call.
        IntPtr reqIntPtr = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, reqIntPtr, false);
        int ret = TSDKService.OnTSDKMessage(reqSize, reqIntPtr);
        Marshal.FreeHGlobal(reqIntPtr);
        Log.Info("Request2PlayerInfoCommand");
    }
}
/// <summary>
/// 响应TSDK向合营平台请求转发的棋手信息
/// </summary>
public class ResponseGet2PlayerinfoCommand : EventCommand
{
    public override void Execute()
    {
        string resp = (string)evt.data;
        CGIMaker.CBetPlayerMatchInfo WhitePlayerInfo = null;
        CGIMaker.CBetPlayerMatchInfo BlackPlayerInfo = null;
        // The parser fills both out values. They are stored as returned, replacing the instances
        // GuessData created in its field initializers, before ShowPlayerInfo is sent.
        CGIMaker.ParserResponse2PlayerInfo(resp, out WhitePlayerInfo, out BlackPlayerInfo);
        Log.Info("棋手信息");
        SingletonBase<GuessData>.instance.whiteplayer = WhitePlayerInfo;
        SingletonBase<GuessData>.instance.blackplayer = BlackPlayerInfo;
        SingletonBase<EventManager>.instance.Send(WEventType.ShowPlayerInfo);
    }
}

/// <summary>
/// 请求合营平台竞猜道具赠送首次
/// </summary>
public class RequestMobileBetAwardFirstTimeCommand : EventCommand
{
    public override void Execute()
    {
        U2TMsgCGIReq req = CGIMaker.MobileBetAwardFirstTimeRequest();

        int reqSize = Marshal.SizeOf(req);
        IntPtr reqIntPtr = Marshal.AllocHGlobal(reqSize);
        Marshal.StructureToPtr(req, reqIntPtr, false);
        int ret = TSDKService.OnTSDKMessage(reqSize, reqIntPtr);
        Marshal.FreeHGlobal(reqIntPtr);
        Log.Info("RequestMobileBetAwardFirstTimeCommand");
    }
}
/// <summary>
/// 竞猜道具赠送首次结果响应
/// </summary>
public class ResponseMobileBetAwardFirstTimeCommand : EventCommand
{
    public override void Execute()
    {
        //{"result":0,"status":4} 
        // result:0表示无发生错误，status表示该用户本次应答是否可以获取赠送，4表示可以获取赠送
        // 其他返回值参考 E_MOBILE_BET_AWARD_STATUS_CODE
        string resp = (string)evt.data;
        Dictionary<string, object> respJsonDict =
            Json.Deserialize(resp) as Dictionary<string, object>;
        // Both keys are read through CGIMaker.GetJsonInt. Only result 0 together with status 4
        // triggers the personal-info query and the welcome box; every other combination is only
        // logged.
        int result = CGIMaker.GetJsonInt(respJsonDict, "result");
        int status = CGIMaker.GetJsonInt(respJsonDict, "status");
        Log.Info("ResponseMobileBetAwardFirstTimeCommand result:" + result + ", status:" + status);
        if (result == 0 && status == 4)
        {
            RenviNor.QueryPersonInfoStruct parame = default(RenviNor.QueryPersonInfoStruct);
			parame.iDstUin = PlayerLoginDataMgr.GetInstance().GetLoginDataUin();
			parame.queryKind = "zhanghaohutong";
			TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetPersonInfo,parame);
            MessageBox.ShowBox(null, "提示", "欢迎参与支持，赠您20万狐币！", null);
        }
    }
}
/// <summary>
/// 发送竞猜命令
/// </summary>
public class RequestMobileBetCommand : EventCommand
{
    public override void Execute()
    {
        ReqGuess req = (ReqGuess)evt.data;
        // A null payload sends nothing and logs nothing.
        if (req != null)
        {
            Log.Info("data.id==" + req.id + "data.money==" + req.money + "data.range==" + req.range);
            // id, money and range go to MakeBet in that order.
            SingletonBase<NetCommandsFactory>.instance.BetCommands.MakeBet(req.id, req.money, req.range);
        }
    }
}
/// <summary>
/// 收到发送竞猜命令回复
/// </summary>
public class ResponseMobileBetCommand : EventCommand
{
    /// <summary>
    /// Maps server bet error codes to the text shown in the message box; it is built per command
    /// instance in the constructor.
    /// </summary>
    private Dictionary<SC_MOBILE_BET_ErrorCode, string> dicError_code;
    public ResponseMobileBetCommand()
    {
        dicError_code = new Dictionary<SC_MOBILE_BET_ErrorCode, string>
        {
        { SC_MOBILE_BET_ErrorCode.NEC_SC_BET_MONEY_INSUFFICIENT," 狐币不足"},//下注金额不足
        { SC_MOBILE_BET_ErrorCode.NEC_SC_BET_STAGE, "已经超过竞猜阶段"},
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_GAME_OVER, "对局已结束"},   //竞猜结束
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_MONEY_LIMIT, "狐币超过限制"},	//超过个人下注金额上限
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_BET_COUNT_LIMIT, "竞猜次数超过限制"}, //超过个人下注次数上限
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_NOT_BET_ROOM, "非竞猜房间" }, //非竞猜房间，“对局设置”界面未开启“狐赢App内互动竞猜”
        { SC_MOBILE_BET_ErrorCode.NEC_SC_BET_CHANGE_STAGE, "区间已变化"}, //区间已经改变
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_SAME_STAGE_CANNT_DIFFERENT, "同一区间只能押1方" }, //同一区间只能押1方
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_NOT_ENOUGH_SPECTATOR, "普通竞猜对奕房间少于20人围观不能使用竞猜类道具"},//普通竞猜对奕房间少于20人围观不能使用竞猜类道具
        { SC_MOBILE_BET_ErrorCode.NEC_SC_BET_NOT_MAIN_LOBBY, "非主大厅不能使用竞猜类道具"},//非主大厅不能使用竞猜类道具
        { SC_MOBILE_BET_ErrorCode.E_RET_UPDATE_ECSYS_FAILED, "更新金币数据失败"},//更新金币数据错误
        { SC_MOBILE_BET_ErrorCode.NEC_SC_BET_BLACK_WHITE_OFFLINE, "失败：有对弈者掉线"},
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_HANDS_LIMIT, "支持结束"},
        {SC_MOBILE_BET_ErrorCode.NEC_SC_BET_NOMONEY, "狐币不足"}
        };
    }
    public override void Execute()
    {
        proto.BetResponse response = (proto.BetResponse)evt.data;
        if (response != null)
        {
            // Zero means the bet was accepted: only BetSucceed is raised and no box is shown.
            if (response.error_code == 0)
            {
                Log.Info("response succeed");
                SingletonBase<EventManager>.instance.Send(WEventType.BetSucceed);
            }
            else
            {
                Log.Error("response.error_code==" + response.error_code);
                // The int code is cast to the enum without validation. A value with no entry in
                // dicError_code falls to the generic box, which shows the prefix text followed by
                // the raw number, e.g. 999.
                SC_MOBILE_BET_ErrorCode errorcode = (SC_MOBILE_BET_ErrorCode)(response.error_code);
                if (dicError_code.ContainsKey(errorcode))
                {
                    MessageBox.ShowBox(null, "提示", dicError_code[errorcode], null);
                }
                else
                {
                    Log.Error("dicError_code not ContainsKey(ErrorCode)");
                    string strErrorInfo = "错误信息" + response.error_code.ToString();
                    MessageBox.ShowBox(null, "提示", strErrorInfo, null);
                }
            }
        }
        else
        {
            // A null response is only logged; no box appears.
            Log.Error("response==null");
        }
    }
}
