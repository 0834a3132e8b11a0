using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using sellalia;

/// <summary>
/// Links GameView to the game context. Screen events from the view (and from the matching, chat
/// and friend-room views that dispatch on GameView's dispatcher) become command events with the
/// view's data. Command results go back to view methods; where a command forwards its whole event
/// (error code, voice room, user exit, net type, ping), the view gets that inner event.
/// </summary>
public class GameViewMediator : EventMediator
{
    [Inject]
    public GameView view { get; set; }

    public override void OnRegister()
    {
        // Listeners are added before view.Init, so events the view dispatches during Init already
        // reach the commands.
        UpdateListeners(true);
        view.Init();
    }

    public override void OnRemove()
    {
        // Removal runs the same list with false, so a listener added in UpdateListeners is also
        // removed here without further change.
        UpdateListeners(false);
    }

    /// <summary>
    /// Every pair is registered when value is true and removed when false, so the added and removed
    /// sets cannot drift apart.
    /// </summary>
    private void UpdateListeners(bool value)
    {
        // view事件
        view.dispatcher.UpdateListener(value, GameViewEvent.SitDownClk, OnSitDown);
        view.dispatcher.UpdateListener(value, GameViewEvent.BackSceneClk, OnBackScene);
        view.dispatcher.UpdateListener(value, GameViewEvent.UserReady, OnUserReady);
        view.dispatcher.UpdateListener(value, GameViewEvent.AIServerInit, OnAIServerInit);
        view.dispatcher.UpdateListener(value, GameViewEvent.QuickEnterGame, OnQuickEnterGame);
        view.dispatcher.UpdateListener(value, GameViewEvent.MakeRuleReq, OnMakeRuleReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.FriendRoomInviteReq, OnFriendRoomInviteReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.ChatFaceClick, OnChatFaceClick);
        view.dispatcher.UpdateListener(value, GameViewEvent.AIPlayerMove, OnAIPlayerMove);
        view.dispatcher.UpdateListener(value, GameViewEvent.UnLockToReLoginMainsvrReq, OnUnLockToReLoginMainsvrReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.Count, OnCount);
        view.dispatcher.UpdateListener(value, GameViewEvent.CallGMJudgeResultReq, OnCallGMJudgeResultReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.CallGMUncivilizedLanguageReq, OnCallGMUncivilizedLanguageReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.ReqAIMove, OnReqAIMove);
        view.dispatcher.UpdateListener(value, GameViewEvent.JudgeSituation, OnJudgeSituation);
        view.dispatcher.UpdateListener(value, GameViewEvent.SkipRound, OnSkipRound);
        view.dispatcher.UpdateListener(value, GameViewEvent.Retract, OnRetract);
        view.dispatcher.UpdateListener(value, GameViewEvent.Draw, OnDraw);
        view.dispatcher.UpdateListener(value, GameViewEvent.GiveUp, OnGiveUp);
        view.dispatcher.UpdateListener(value, GameViewEvent.ReportingReq, OnReportingReq);
        view.dispatcher.UpdateListener(value, GameViewEvent.AIGameResult, OnAIGameResult);
        view.dispatcher.UpdateListener(value, GameViewEvent.ClickBoard, OnClickBoard);

        // command事件
        dispatcher.UpdateListener(value, GameCommandEvent.AIPlayerMoveRsp, OnAIPlayerMoveRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.MakeQuicklyGame, OnMakeQuicklyGame);
        dispatcher.UpdateListener(value, GameCommandEvent.CallPlayerRspCmd, OnCallPlayerRspCmd);
        dispatcher.UpdateListener(value, GameCommandEvent.ChatFaceRsp, OnChatFaceRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.MenuStatus, OnMenuStatus);
        dispatcher.UpdateListener(value, GameCommandEvent.CountRsp, OnCountRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.DrawConfirm, OnDrawConfirm);
        dispatcher.UpdateListener(value, GameCommandEvent.DrawConfirmReply, OnDrawConfirmReply);
        // EnterRoomSuccess and UserEnter share one handler, so the view cannot tell which one
        // arrived.
        dispatcher.UpdateListener(value, GameCommandEvent.EnterRoomSuccess, OnUserEnter);
        dispatcher.UpdateListener(value, GameCommandEvent.UserEnter, OnUserEnter);
        dispatcher.UpdateListener(value, GameCommandEvent.ErrorCode, OnErrorCode);
        dispatcher.UpdateListener(value, GameCommandEvent.GameResult, OnGameResult);
        // The key is GiveUpPsp, and the view method it reaches is OnGiveUpClickRsp.
        dispatcher.UpdateListener(value, GameCommandEvent.GiveUpPsp, OnGiveUpRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.OnGameRoomVoiceRoomIDRsp, OnGameRoomVoiceRoomIDRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.RetractConfirm, OnRetractConfirm);
        dispatcher.UpdateListener(value, GameCommandEvent.RetractConfirmReplay, OnRetractConfirmReplay);
        dispatcher.UpdateListener(value, GameCommandEvent.RoomLockedRsp, OnRoomLockedRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.CallGMJudgeResultRsp, OnCallGMJudgeResultRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.CallGMUncivilizedLanguageRsp, OnCallGMUncivilizedLanguageRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.RefreshBoard, OnRefreshBoard);
        dispatcher.UpdateListener(value, GameCommandEvent.SkipRoundRsp, OnSkipRoundRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.StartGame, OnStartGame);
        dispatcher.UpdateListener(value, GameCommandEvent.DelayRefreshBoard, OnDelayRefreshBoard);
        dispatcher.UpdateListener(value, GameCommandEvent.UserReadyRsp, OnUserReadyRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.UserOffLineRsp, OnUserOffLineRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.JudgeSituationRsp, OnJudgeSituationRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.MakeRuleRsp, OnMakeRuleRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.OverTimeRsp, OnOverTimeRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.UserExit, OnUserExit);
        dispatcher.UpdateListener(value, GameCommandEvent.ReqNetTypeRsp, OnReqNetTypeRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.PlayerReloginRsp, OnPlayerReloginRsp);
        dispatcher.UpdateListener(value, GameCommandEvent.NetworkPingtimeRsp, OnNetworkPingtimeRsp);
        // The last two keys come from GlobalCommandEvent and GameHintEvent but listen on the same
        // context dispatcher.
        dispatcher.UpdateListener(value, GlobalCommandEvent.LeaveRoomRsp, OnLeaveRoomRsp);
        dispatcher.UpdateListener(value, GameHintEvent.SitFailed, OnSitFailed);
    }

    #region view事件 → command
    /// <summary>
    /// Each view event is re-dispatched as a command event with evt.data unchanged. Some keys are
    /// renamed on the way: ChatFaceClick becomes ChatFaceReq, ReportingReq becomes SnsReportingReq,
    /// and UnLockToReLoginMainsvrReq becomes UnLockToReLoginMainsvrReqCmd.
    /// </summary>
    private void OnSitDown(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.SitDown, evt.data); }
    private void OnBackScene(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.BackScene, evt.data); }
    private void OnUserReady(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.UserReady, evt.data); }
    private void OnAIServerInit(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.AIServerInit, evt.data); }
    private void OnQuickEnterGame(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.QuickEnterGame, evt.data); }
    private void OnMakeRuleReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.MakeRuleReq, evt.data); }
    private void OnFriendRoomInviteReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.FriendRoomInviteReq, evt.data); }
    private void OnChatFaceClick(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.ChatFaceReq, evt.data); }

    /// <summary>
    /// The computer's move (a SoNotifyMsgTV) is played as if the server had sent it.
    /// </summary>
    private void OnAIPlayerMove(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.AIPlayerMoveEvent, evt.data); }
    private void OnUnLockToReLoginMainsvrReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.UnLockToReLoginMainsvrReqCmd, evt.data); }
    private void OnCount(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.Count, evt.data); }
    private void OnCallGMJudgeResultReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.CallGMJudgeResultReq, evt.data); }
    private void OnCallGMUncivilizedLanguageReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.CallGMUncivilizedLanguageReq, evt.data); }
    private void OnReqAIMove(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.ReqAIMove, evt.data); }
    private void OnJudgeSituation(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.JudgeSituation, evt.data); }
    private void OnSkipRound(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.SkipRound, evt.data); }
    private void OnRetract(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.Retract, evt.data); }
    private void OnDraw(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.Draw, evt.data); }
    private void OnGiveUp(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.GiveUp, evt.data); }
    private void OnReportingReq(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.SnsReportingReq, evt.data); }
    private void OnAIGameResult(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.AIGameResult, evt.data); }
    private void OnClickBoard(IEvent evt) { dispatcher.Dispatch(GameCommandEvent.ClickBoard, evt.data); }
    #endregion

    #region command → view
    /// <summary>
    /// Handlers that pass evt hand the view the whole event, while those that call the view with no
    /// argument drop the data.
    /// </summary>
    private void OnAIPlayerMoveRsp(IEvent evt) { view.OnAIPlaying(evt); }
    private void OnMakeQuicklyGame(IEvent evt) { view.OnQuicklyGameRsp(); }
    private void OnCallPlayerRspCmd(IEvent evt) { view.OnCallPlayerRspCmdEnvet(evt); }
    private void OnChatFaceRsp(IEvent evt) { view.OnChatRspShow(evt); }
    private void OnMenuStatus(IEvent evt) { view.RefreshMenuStatus(); }
    private void OnCountRsp(IEvent evt) { view.OnCountRsp(evt); }
    private void OnDrawConfirm(IEvent evt) { view.OnDrawConfirm(evt); }
    private void OnDrawConfirmReply(IEvent evt) { view.OnDrawConfirmReply(evt); }
    /// <summary>
    /// The event data is dropped, and the view always gets null here.
    /// </summary>
    private void OnUserEnter(IEvent evt) { view.OnEnterRoom(null); }
    private void OnErrorCode(IEvent evt) { view.OnErrorCode(evt); }
    private void OnGameResult(IEvent evt) { view.OnGameResult(evt); }
    private void OnGiveUpRsp(IEvent evt) { view.OnGiveUpClickRsp(evt); }
    private void OnGameRoomVoiceRoomIDRsp(IEvent evt) { view.OnGameRoomVoiceRoomIDRsp(evt); }
    private void OnRetractConfirm(IEvent evt) { view.OnRetractConfirm(evt); }
    private void OnRetractConfirmReplay(IEvent evt) { view.OnRetractConfirmReplay(evt); }
    private void OnRoomLockedRsp(IEvent evt) { view.OnRoomLockedRspEvent(evt); }
    private void OnCallGMJudgeResultRsp(IEvent evt) { view.OnCallGMJudgeResultRsp(evt); }
    private void OnCallGMUncivilizedLanguageRsp(IEvent evt) { view.OnCallGMUncivilizedLanguageRsp(evt); }
    private void OnRefreshBoard(IEvent evt) { view.RefreshBoard(evt); }
    private void OnSkipRoundRsp(IEvent evt) { view.OnSkipRoundBoxRsp(); }
    private void OnStartGame(IEvent evt) { view.StartGame(evt); }
    private void OnDelayRefreshBoard(IEvent evt) { view.DelayRefreshBoard(); }
    private void OnUserOffLineRsp(IEvent evt) { view.OnOffLineEvent(evt); }
    private void OnJudgeSituationRsp(IEvent evt) { view.OnJudgeSituationRsp(evt); }
    private void OnMakeRuleRsp(IEvent evt) { view.OnMakeRuleRsp(evt); }
    private void OnUserExit(IEvent evt) { view.OnUserExit(evt); }
    private void OnReqNetTypeRsp(IEvent evt) { view.OnReqNetTypeRsp(evt); }
    private void OnPlayerReloginRsp(IEvent evt) { view.OnPlayerReloginRspEvent(); }
    private void OnNetworkPingtimeRsp(IEvent evt) { view.OnNetworkPingtimeRspEvent(evt); }
    private void OnLeaveRoomRsp(IEvent evt) { view.OnLeaveRoomRsp(evt); }
    /// <summary>
    /// Here the view gets evt.data, not the event.
    /// </summary>
    private void OnSitFailed(IEvent evt) { view.CombatMastChingFailureRsp(evt.data); }

    /// <summary>
    /// UserReadyRspCommand forwards its whole event; the view reads the player id from it.
    /// </summary>
    private void OnUserReadyRsp(IEvent evt)
    {
        // Data that is not a boxed int, null included, is dropped without calling the view.
        if (evt.data is int)
        {
            view.UsersReady(evt);
        }
    }

    /// <summary>
    /// A clock went into overtime: the view shows that side's time left (1 black, 2 white).
    /// </summary>
    private void OnOverTimeRsp(IEvent evt)
    {
        // Data of any other type makes this cast throw.
        ZalnoMex.PLAYERGAMETIME time = ((ZalnoMex.TCMD_NOTIFY_OVERTIME)evt.data).stGameTime;
        // The seat id is turned into a player uin, and the uin into that player's stone color in
        // the current room.
        StoneColor color = RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetPlayerUinBySeatId(time.iSeatID));
        // Any color other than black, including none, is shown as side 2. For example, black in
        // overtime with 3 periods left calls SetGameTime(1, basic seconds, 3, byoyomi left,
        // countdown time of the room's rule).
        view.SetGameTime(color == StoneColor.SC_BLACK ? 1 : 2, time.iBasicSecondLeft, time.nOverTimes, time.nByoyomiLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
    }
    #endregion
}
