/*
 * Drives the in-game side panel of the board view: the offline reconnect countdown and its
 * prompts, the AI move delay, the network-quality icon, room-lock and leave-room replies, the
 * start-rule negotiation, the voice room's mic and speaker, reports to a game master, and H5
 * sharing of the current game. Most public methods are event handlers that cast evt.data to a
 * message type, update widgets or shared fields, and then dispatch a follow-up GameViewEvent.
 * Several flows depend on Unity Invoke by method name and on fields set earlier: gameMsg,
 * makerule, RoomName and StartState, which an Invoked call reads later.
 */
using sellalia;
using System;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine;

public partial class GameView : EventViewSceneBase
{
    #region 游戏类型
    /// <summary>
    /// Values run Friend 0, Common 1, Professional 2, AI 3, No 4, then RenJi 5, Live 6,
    /// Artification 7, Team 8 and Replay 9. QiYuan is an alias that also equals 0, so comparisons
    /// against Friend match it too.
    /// </summary>
    public enum GameRoomType
    {
        Friend = 0,//友谊对局
        Common = 1,//普通赛事
        Professional = 2,//职业赛事
        AI = 3,//the AI room as AppData keeps it (ROOM_TYPE.RTYPE_ENGINE)
        No = 4,
        RenJi,
        Live,
        Artification,
        Team,
        Replay,
        QiYuan = Friend,//the friend room, by the name its ready panel (FriendGameReadyView) uses
    }
    #endregion

    #region 重连
    /// <summary>
    /// Callback for the retry box. OK schedules a reconnect attempt one second later by method
    /// name; any other button ends the game locally, resets the room lock state to 0 and logs out.
    /// </summary>
    private bool OnMainsvrReconnetBoxs(BaseBox.EnumButtonClick result)
    {

        if (result == BaseBox.EnumButtonClick.Ok)
        {
            Invoke("OnReconnections", 1.0f);
        }
        else
        {
            GameIsBegin = false;

            SingletonBase<AppData>.instance.SetRoomLockedState(0);
            LoginView.Instance.LogOut();
        }
        return true;
    }

    /// <summary>
    /// Hides the seat's dropped-player hint and shows the final failure box, whose result goes to
    /// OnMainsvrReconnetSubBox.
    /// </summary>
    private void OnOffLinetFailure()
    {
        whiteplayer.transform.parent.transform.FindChild("DroppedhintsLabel").gameObject.SetActive(false);
        BaseBox.onBoxResultDele mybox = OnMainsvrReconnetSubBox;
        MessageBox.ShowBox(gameObject, "提示", "重新连接失败", mybox);
    }
    /// <summary>
    /// Steps a small state machine while this player is offline. StartState 1 counts down, 2
    /// decides between a retry prompt and failure, and any other value fails at once. CancelInvoke
    /// is used in states 2 and up so that a pending Invoke of this method does not run again.
    /// </summary>
    void OnReconnection()
    {
        if (SelfOffLine)
        {
            counterPrefab.SetActive(false);
            ResetCounterTime();
            if (StartState == 1)
            {
                // Remaining seconds are the reconnect allowance minus the elapsed difference, for
                // example 30 - 12.4 = 17.6, which the label shows as "17秒" after the int cast
                // truncates it.
                resultTimer = ReconnectionTimer - GetTimeLeftDiff();
                // At one second or less the countdown ends and the next call handles state 2.
                if (resultTimer <= 1.0f)
                {
                    OffLineTip.gameObject.SetActive(false);
                    StartState = 2;
                }
                else
                {
                    if (!OffLineTip.gameObject.activeSelf)
                    {
                        OffLineTip.gameObject.SetActive(true);
                    }
                    OffLineTip.text = "网络不畅，正在重连";
                    OffLineTimeCount.text = ((int)resultTimer) + "秒";
                }
            }
            else if (StartState == 2)
            {
                CancelInvoke("OnReconnection");
                if (OffLineTip.gameObject.activeSelf)
                {
                    OffLineTip.gameObject.SetActive(false);
                }
                // If the offline allowance is already down to about a second, retrying is
                // pointless. The state moves to 3 and the failure box is shown here at once.
                if (GetOfflineTimeLeft(1) <= 1.0f)
                {
                    StartState = 3;
                    OnOffLinetFailure();
                }
                else
                {
                    Log.Info("OnReconnection GetOfflineTimeLeft: " + GetOfflineTimeLeft(1));
                    BaseBox.onBoxResultDele mybox = OnMainsvrReconnetBoxs;
                    MessageBox.ShowBox(gameObject, "提示", "无法连接网络，是否尝试重新连接？", mybox, BaseBox.EnumBoxType.OKCancelTwo, 0, BaseBox.OnLabelChooseState.TextLabel, 3);
                }
            }
            else
            {
                // States other than 1 and 2 (for example 3, set above) go straight to the failure
                // box.
                CancelInvoke("OnReconnection");
                if (OffLineTip.gameObject.activeSelf)
                {
                    OffLineTip.gameObject.SetActive(false);
                }
                OnOffLinetFailure();
            }
        }
    }
    #endregion
    //机器人对局
    public void OnAIPlaying(IEvent evt)
    {
        // The message is stored first because the delayed path reads gameMsg when the Invoke
        // fires, not when it is scheduled.
        gameMsg = (ZalnoMex.SoNotifyMsgTV)evt.data;

        // AiDelayPlaying acts as a one-shot gate: a message arriving while it is false is stored
        // but not dispatched. With the AI timer state on, the move is dispatched 1.5 seconds
        // later; otherwise it is dispatched at once.
        if (AppData.instance.GetAITimerState() && AiDelayPlaying)
        {
            Invoke("OnAIDelayPlaying", 1.5f);
            AiDelayPlaying = false;
        }
        else if (AiDelayPlaying)
        {
            OnAIDelayPlaying();
            AiDelayPlaying = false;
        }
    }

    /// <summary>
    /// Dispatches the most recent gameMsg, so a newer message that arrives during the 1.5 second
    /// delay replaces the one that scheduled it.
    /// </summary>
    public void OnAIDelayPlaying()
    {
        dispatcher.Dispatch(GameViewEvent.AIPlayerMove, gameMsg);
    }

    /// <summary>
    /// Picks the icon group by netType (1 uses BG3, any other value uses 4G), shows that group and
    /// hides the other. It then lights one of three bars: status 0 or 1 lights "1", 2 lights "2",
    /// and 3 or 4 lights "3". Any other status leaves the bars unchanged.
    /// </summary>
    public void OnNetworkPingtimeRspEvent(IEvent evt)
    {
        RenviNor.T2UMsgNetworkPingtime pingTime = (RenviNor.T2UMsgNetworkPingtime)evt.data;

        Transform networkPingtimeBg;
        if (netType == 1)
        {
            networkPingtimeBg = transform.FindChild("plBg/Time/BG3");
            transform.FindChild("plBg/Time/4G").gameObject.SetActive(false);
            transform.FindChild("plBg/Time/BG3").gameObject.SetActive(true);
        }
        else
        {
            networkPingtimeBg = transform.FindChild("plBg/Time/4G");
            transform.FindChild("plBg/Time/4G").gameObject.SetActive(true);
            transform.FindChild("plBg/Time/BG3").gameObject.SetActive(false);
        }
        // This null check happens after both groups have already been looked up and toggled, so it
        // only protects the bar updates below.
        if (networkPingtimeBg == null)
        {
            Log.Info("networkPingtimeBg is null");
            return;
        }
        if (pingTime.nNetworkStatus == 0)
        {
            networkPingtimeBg.FindChild("1").gameObject.SetActive(true);
            networkPingtimeBg.FindChild("2").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("3").gameObject.SetActive(false);
        }
        else if (pingTime.nNetworkStatus == 1)
        {
            networkPingtimeBg.FindChild("1").gameObject.SetActive(true);
            networkPingtimeBg.FindChild("2").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("3").gameObject.SetActive(false);
        }
        else if (pingTime.nNetworkStatus == 2)
        {
            networkPingtimeBg.FindChild("1").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("2").gameObject.SetActive(true);
            networkPingtimeBg.FindChild("3").gameObject.SetActive(false);
        }
        else if (pingTime.nNetworkStatus == 3)
        {
            networkPingtimeBg.FindChild("1").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("2").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("3").gameObject.SetActive(true);
        }
        else if (pingTime.nNetworkStatus == 4)
        {
            networkPingtimeBg.FindChild("1").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("2").gameObject.SetActive(false);
            networkPingtimeBg.FindChild("3").gameObject.SetActive(true);
        }
    }
    #region PC端离开房间消息上报
    public void OnCallPlayerRspCmdEnvet(IEvent evt)
    {
        OnCallPlayerRspCmd((CallPlayerRsp)evt.data);
    }

    /// <summary>
    /// Only message type 1 is shown to the player. The stored call-player record is cleared in
    /// every case, so the same notice is not handled twice.
    /// </summary>
    public void OnCallPlayerRspCmd(CallPlayerRsp callPlayer)
    {
        Log.Info("NotifyCallPlayer GameView" + callPlayer.shMessageType);
        if (callPlayer.shMessageType == 1)
        {
            MessageBox.ShowBox(gameObject, "提示", callPlayer.szMessage, null);
        }
        SingletonBase<AppData>.instance.SetCallPlayer(null);
    }

    /// <summary>
    /// Runs the leave-room handler with no event, which skips the message cast there.
    /// </summary>
    void LeaveRoom()
    {
        OnLeaveRoomRsp(null);
        Log.Info("@@@@ Game View @@@@ Leave Room");
    }

    /// <summary>
    /// Cancels a pending LeaveRoom Invoke so a server reply and the local fallback do not both run,
    /// and clears isCombatInvokeContine. A null evt keeps the default-constructed message.
    /// </summary>
    public void OnLeaveRoomRsp(IEvent evt)
    {
        CancelInvoke("LeaveRoom");
        isCombatInvokeContine = false;
        RenviNor.T2UMsgLeaveRoom rsp = new RenviNor.T2UMsgLeaveRoom();
        if (evt != null) rsp = (RenviNor.T2UMsgLeaveRoom)evt.data;
    }

    public void OnRoomLockedRspEvent(IEvent evt)
    {
        RenviNor.T2UMsgRoomLockedInfo eTSDKLeaveRoom = (RenviNor.T2UMsgRoomLockedInfo)evt.data;
        // roomID is updated before any branch, so it changes even when the PC-side lock returns
        // early below.
        roomID = (int)eTSDKLeaveRoom.m_unLockedSceneId;
        // Server id 30002 means the account is locked by a PC-side game, as the inline note says:
        // status goes to LoginMSDK, a box asks the player to quit there first, and nothing else is
        // done.
        if (eTSDKLeaveRoom.m_shLockedSvrId == 30002)//在PC端游戏提示
        {
            PlayerDataMgr.GetInstance().SetSelfPlayerStatus(PLAYER_STATUS.LoginMSDK);
            MessageBox.ShowBox(gameObject, "提示", "您在PC端游戏中，请先将其退出后再来登录");
            return;
        }
        Log.Info("OnRoomLockedRspEvent:" + eTSDKLeaveRoom.lockStage);
        // Lock stages 1, 2 and 10000 mark the player as in game and request an unlock and re-login
        // to the main server. Any other stage only logs.
        if (eTSDKLeaveRoom.lockStage == 1 || eTSDKLeaveRoom.lockStage == 2 || eTSDKLeaveRoom.lockStage == 10000)
        {
            PlayerDataMgr.GetInstance().SetSelfPlayerStatus(PLAYER_STATUS.E_PS_INGAME);//房间锁定状态游戏中
            dispatcher.Dispatch(GameViewEvent.UnLockToReLoginMainsvrReq);
        }
    }

    /// <summary>
    /// Box callback that logs out when OK is pressed; other buttons do nothing.
    /// </summary>
    bool EnterRoomFailedRsp(GlobalBox.EnumButtonClick result)
    {
        if (result == GlobalBox.EnumButtonClick.Ok)
        {
            LoginView.Instance.LogOut();
        }
        return true;
    }



    #endregion
    #region 游戏中重新登录
    void OnGamePause()
    {
    }
    /// <summary>
    /// Only logs. Board size is written for reconnect state 2 or 4 in room type 1 or 2, and no
    /// other state changes here.
    /// </summary>
    void OnGameResume()
    {
        Log.Info("GameView GetReconnectState: " + SingletonBase<AppData>.instance.GetReconnectState());

        if (SingletonBase<AppData>.instance.GetReconnectState() == 2 || SingletonBase<AppData>.instance.GetReconnectState() == 4)
        {
            if (SingletonBase<AppData>.instance.GetRoomType() == 1
            || SingletonBase<AppData>.instance.GetRoomType() == 2)
            {
                Log.Info("GameView GetRoomType: " + SingletonBase<AppData>.instance.GetBoardSize());
            }
        }
    }

    #endregion
    #region 异常退出逻辑
    /// <summary>
    /// iReqSeatID of -1 first triggers PersonJoin on the matching view and then shows the rule
    /// panel three seconds later through a named Invoke. Any other seat shows it immediately.
    /// makerule is a field so that the delayed RuleRsp can read it.
    /// </summary>
    public void OnMakeRuleRsp(IEvent evt)
    {
        try
        {
            makerule = new ZalnoMex.TCMD_NOTIFY_MAKECURRULE();
            makerule = (ZalnoMex.TCMD_NOTIFY_MAKECURRULE)evt.data;
            if (makerule.iReqSeatID == -1)
            {
                if (NCombatMatchingView.Instance == null)
                {
                    Log.Error(" OnMakeRuleRsp  NCombatMatchingView.Instance  is null");
                }
                NCombatMatchingView.Instance.PersonJoin();
                Invoke("RuleRsp", 3.0f);
            }
            else
            {
                RuleRsp();
            }
        }
        catch (Exception e)
        {
            Log.Error("OnMakeRuleRsp exception:  " + e);
        }
    }
    /// <summary>
    /// Compares the local player's seat (view seat 0) with iAckSeatID. The matching client gets the
    /// rule-setting panel; the other gets a waiting screen. Both then get negotiation for Common
    /// rooms, fed by LeftTimes indexed by their own seat, or chat for Friend rooms (which includes
    /// QiYuan). Other room types get neither. Exceptions are caught and logged, so a failure leaves
    /// the panels as they were.
    /// </summary>
    void RuleRsp()
    {
        try
        {
            Log.Info("RuleRsp " + makerule.iAckSeatID + " --- " + PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0));
            if (FriendGameReadyView.Instance == null)
            {
                Log.Error(" RuleRsp FriendGameReadyView.Instance is null ");
                return;
            }


            if (PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0) != makerule.iAckSeatID)// 不是定先手的客户端
            {
                FriendGameReadyView.Instance.ShowWaitRule();
                if (CurrentGameType == GameRoomType.Common)
                {
                    FriendGameReadyView.Instance.ShowNegotiate(true, makerule.LeftTimes[PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0)]);
                }
                else if (CurrentGameType == GameRoomType.Friend)
                {
                    FriendGameReadyView.Instance.ShowChat(true);
                }
            }
            else
            {
                if (PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0) == makerule.iAckSeatID) // 是定先手的客户端
                {
                    if (CurrentGameType == GameRoomType.Common && AppData.instance.GetRoomType() == 2 && AppData.instance.GetBoardSize() == 19)
                    {
                        FriendGameReadyView.Instance.ShowRule(true, makerule, true);
                    }
                    else
                    {
                        FriendGameReadyView.Instance.ShowRule(true, makerule, true);
                    }
                    if (CurrentGameType == GameRoomType.Common)
                    {
                        FriendGameReadyView.Instance.ShowNegotiate(true, makerule.LeftTimes[PlayerDataMgr.GetInstance().GetPlayerSeatIdByViewSeatId(0)]);
                    }
                    else if (CurrentGameType == GameRoomType.Friend)
                    {
                        FriendGameReadyView.Instance.ShowChat(true);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Log.Error(" RuleRsp exception: " + e);
        }
    }
    #endregion



    #region unity的暂停和唤醒

    /// <summary>
    /// Unity calls this on focus loss and return. ispause records the state before the pause or
    /// resume handler runs.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        ispause = pause;
        Log.Info("GameView OnApplicationPause: " + pause);
        if (pause)
        {
            OnGamePause();
        }
        else
        {
            OnGameResume();
        }
    }
    #endregion

    #region 初始化控麦和扬声器

    /// <summary>
    /// The voice room id is stored in RoomName before joining, so GCloudVoiceViewQuitRoom can leave
    /// the same room later.
    /// </summary>
    public void OnGameRoomVoiceRoomIDRsp(IEvent evt)
    {
        string voiceRoomID = (string)evt.data;
        RoomName = voiceRoomID;
        GCloudVoiceInit(voiceRoomID);
    }


    /// <summary>
    /// An empty id skips the join. The success handler is subscribed before JoinTeamRoom so that a
    /// completion raised during the call is still caught.
    /// </summary>
    void GCloudVoiceInit(string voiceRoomID)
    {
        Log.Info("GCloudVoiceInit ... ");
        if (voiceRoomID == string.Empty)
        {
            Log.Info("GameView StartGame GCloudVoice init error, RoomName is null");
            return;
        }

        GCloudVoiceView.OnJoinRoomCompleteSucMethod += MicSpeakerInitSuccess;
        GCloudVoiceView.GetInstance().JoinTeamRoom(voiceRoomID);
    }

    /// <summary>
    /// Does nothing when RoomName is empty. After quitting, RoomName is cleared, so a second call
    /// returns early.
    /// </summary>
    void GCloudVoiceViewQuitRoom()
    {

        Log.Info(" GCloudVoiceViewQuitRoom RoomName: " + RoomName);
        if (RoomName == string.Empty)
        {
            return;
        }
        GCloudVoiceView.GetInstance().CloseMic();
        GCloudVoiceView.GetInstance().CloseSpeaker();
        GCloudVoiceView.GetInstance().QuitVoiceRoom(RoomName);
        RoomName = string.Empty;
    }
    /// <summary>
    /// The handler removes itself first, making it run once per join. It then starts every voice
    /// session with the mic closed and the speaker open, keeping the sprites in step with the voice
    /// calls.
    /// </summary>
    void MicSpeakerInitSuccess()
    {
        Log.Info(" MicSpeakerInit  GCloudVoice JoinRoomResult: success");
        GCloudVoiceView.OnJoinRoomCompleteSucMethod -= MicSpeakerInitSuccess;
        try
        {
            Mic.GetComponent<UISprite>().spriteName = "closemic";
            Speaker.GetComponent<UISprite>().spriteName = "openspeaker";
            GCloudVoiceView.GetInstance().CloseMic();
            GCloudVoiceView.GetInstance().OpenSpeaker();
        }
        catch (SystemException e)
        {
            Log.Error(" MicSpeakerInitSuccess Exception: " + e);
        }
        Log.Info(" MicSpeakerInit end");
    }
    /// <summary>
    /// The sprite name serves as the speaker's state. Turning the speaker off also closes the mic,
    /// so the mic is never left open while the speaker is off.
    /// </summary>
    void SpeakerClickEvent()
    {

        Log.Info(" SpeakerClickEvent ");
        if (Speaker.GetComponent<UISprite>().spriteName == "closespeaker")
        {
            Speaker.GetComponent<UISprite>().spriteName = "openspeaker";
            GCloudVoiceView.GetInstance().OpenSpeaker();
            Log.Info("SpeakerClickEvent openspeaker ");

        }
        else
        {
            Mic.GetComponent<UISprite>().spriteName = "closemic";
            GCloudVoiceView.GetInstance().CloseMic();
            Speaker.GetComponent<UISprite>().spriteName = "closespeaker";
            GCloudVoiceView.GetInstance().CloseSpeaker();
            Log.Info("SpeakerClickEvent closemic closespeaker ");
        }
    }
    /// <summary>
    /// Uses the mic sprite as its state. Opening the mic also opens the speaker, which keeps the
    /// same rule that an open mic comes with an open speaker.
    /// </summary>
    void MicClickEvent()
    {
        if (Mic.GetComponent<UISprite>().spriteName == "closemic")
        {
            Mic.GetComponent<UISprite>().spriteName = "openmic";
            GCloudVoiceView.GetInstance().OpenMic();
            Speaker.GetComponent<UISprite>().spriteName = "openspeaker";
            GCloudVoiceView.GetInstance().OpenSpeaker();
            Log.Info("MicClickEvent openspeaker openmic ");
        }
        else
        {
            Mic.GetComponent<UISprite>().spriteName = "closemic";
            GCloudVoiceView.GetInstance().CloseMic();
            Log.Info("MicClickEvent closemic ");
        }
    }
    #endregion


    /// <summary>
    /// Forwards the title to the global view's log upload.
    /// </summary>
    void uploadLogToSvr(string strTitle)
    {
        GlobalView.Instance.UploadLogToSvr(strTitle);
    }

    #region 脏话相关
    public void OnCallGMUncivilizedLanguageRsp(IEvent evt)
    {
        Log.Info("GameView OnCallGMUncivilizedLanguageRsp ");
    }
    #region 判棋结果
    public void OnCallGMJudgeResultRsp(IEvent evt)
    {
        Log.Info("GameView OnCallGMJudgeResultRsp ");
        RenviNor.Msg_CGI_RSO_CallGM eResponse = (RenviNor.Msg_CGI_RSO_CallGM)evt.data;
        Log.Info(" OnCallGMJudgeResultRsp result: " + eResponse.result + " resultid: " + eResponse.resultid);
        // Any non-empty errormsg is shown as a 1.5 second tip, whatever resultid is. Only an empty
        // errormsg goes on to CallGMSend.
        if (eResponse.resultid != 0 && eResponse.errormsg != string.Empty)
        {
            MessageBox.ShowBoxCopy(gameObject, eResponse.errormsg,
                      BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
        }
        else if (eResponse.resultid == 0 && eResponse.errormsg != string.Empty)
        {
            MessageBox.ShowBoxCopy(gameObject, eResponse.errormsg,
                      BaseBox.EnumBoxType.Tip, 0, false,1.5f);
        }
        else
        {
            CallGMSend();
        }
    }
    /// <summary>
    /// Blocks the count request unless the main board's current stone colour is the local player's
    /// turn, showing a 1.5 second tip instead.
    /// </summary>
    public void OnForceCountClick()
    {
        StoneColor currColor = RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).currStone();
        if (!PutStoneView.Instance.IsMyTurn(currColor))
        {
            MessageBox.ShowBoxCopy(gameObject, "当前不是你的行棋权",
                      BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
            return;
        }
         dispatcher.Dispatch(GameViewEvent.Count, new CountParam(3, 1));
    }
    public void CallGMJudgeResultReq()
    {
        dispatcher.Dispatch(GameViewEvent.CallGMJudgeResultReq);
    }

    #endregion
    #region 脏话
    /// <summary>
    /// Builds a game-master report from the local player (view seat 0) and the opponent (view seat
    /// 1). The reason text is chosen by type: 1 and 2 map to their own labels, and every other
    /// value uses the default label.
    /// </summary>
    public void CallGMReq(int type)
    {
        string reason = "-1";
        switch (type)
        {
            case 1:
                reason = "举报";
                break;
            case 2:
                reason = "判棋";
                break;
            default:
                reason = "网管";
                break;
        }
        // Only the newest 300 characters of the cached chat are sent: a 450-character cache yields
        // ToString(150, 300), and shorter caches are sent whole.
        int maxLength = 300;
        int length = stringCahce.Length;
        string tempDirtywords = string.Empty;
        if (length > maxLength)
        {
            tempDirtywords = stringCahce.ToString(length - maxLength, maxLength);
        }
        else
        {
            tempDirtywords = stringCahce.ToString();
        }
        Log.Info(" CallGMUncivilizedLanguageReq context: " + tempDirtywords);
        U2TCGICallGM msg = new U2TCGICallGM();
        msg.srcuin = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).playerUin.ToString();
        msg.srcnick = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).platNickName;
        msg.srcheadurl = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).headPicUrl;
        // Colour codes are "1" for black and "2" for white. If the local player's uin is the black
        // player's id the reporter is 1 and the target 2, otherwise the reverse.
        if (RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).playerUin)
        {
            Log.Info(" CallGMReq: selfcolor: " + msg.srccolor);
            msg.srccolor = "1";
            msg.dstcolr = "2";
        }
        else
        {
            msg.srccolor = "2";
            msg.dstcolr = "1";
        }
        msg.boardsize = AppData.instance.m_SelectBoardSize.ToString();
        msg.dstuin = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).playerUin.ToString();
        msg.dstnick = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).platNickName;
        msg.dstheadurl = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).headPicUrl;
        // Account id, key, account type and client type come from the current login info.
        LoginInfo login = ApolloCommon.GetApolloLoginInfo();
        msg.openid = login.OpenId;
        msg.openkey = login.OpenKey;
        msg.accounttype = login.AccountType.ToString();
        msg.client = login.ClientType.ToString();
        msg.reason = reason;
        msg.dirtywords = tempDirtywords;
        msg.svrid = SingletonBase<AppData>.instance.FriendRoomSvrID.ToString();
        msg.roomid = SingletonBase<AppData>.instance.FriendRoomRoomID.ToString();
        msg.tableid = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).tableId.ToString();
        msg.gametag = GameTag;

        Log.Info(" CallGMReq GameTag : " + GameTag);
        dispatcher.Dispatch(GameViewEvent.CallGMUncivilizedLanguageReq, msg);
    }
    #endregion

    #endregion

    #region H5分享

    public void hideH5Share()
    {
        // && binds tighter than ||, so each board size is checked against its own flag: for
        // example, a 13-line board with H5ShareGame13luFlag 0 hides the button. AI rooms always
        // hide it, and sizes other than 9, 13 and 19 never hide it for a flag.
        if (SingletonBase<AppData>.instance.GetAIState() ||  (
                SingletonBase<AppData>.instance.m_SelectBoardSize == 9 && GameUrlConfigManager.GetInstance().H5ShareGame9luFlag == 0 ||
                SingletonBase<AppData>.instance.m_SelectBoardSize == 13 && GameUrlConfigManager.GetInstance().H5ShareGame13luFlag == 0 ||
                SingletonBase<AppData>.instance.m_SelectBoardSize == 19 && GameUrlConfigManager.GetInstance().H5ShareGameFlag == 0
            ))
        {
            transform.Find("plBg/top/share/h5Share").gameObject.SetActive(false);
            Log.Info(" hideH5Share true");
            return;
        }
        else
        {
            transform.Find("plBg/top/share/h5Share").gameObject.SetActive(true);
            Log.Info(" hideH5Share false");
        }
    }
    /// <summary>
    /// The three checks only log; the platform chooser opens in every case.
    /// </summary>
    public void Gameh5ShareBtnClick()
    {
        Log.Info("Gameh5ShareBtnClick AppData.instance.m_SelectBoardSize: " + AppData.instance.m_SelectBoardSize);
        if (SingletonBase<AppData>.instance.GetAIState())
        {
            Log.Info("Gameh5ShareBtnClick AI Room not allow h5 share");
        }
        if (AppData.instance.m_SelectBoardSize != 19)
        {
            Log.Info("Gameh5ShareBtnClick AI Room not allow h5 share");
        }
        if (GameUrlConfigManager.GetInstance().H5ShareGameFlag == 0)
        {
            Log.Info(" H5ShareGameFlag is n");
        }
        OnChooseSharePlatform();
    }

    /// <summary>
    /// Guests and unknown logins get a notice; QQ or WeChat logins open the panel with their own
    /// button. The installed-app step below then runs for every login type and sets all four
    /// buttons, replacing the visibility set above.
    /// </summary>
    private void OnChooseSharePlatform()
    {
        //判断第三方登录类型
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest || PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.NULL)
        {
            MessageBox.ShowBox(gameObject.transform.parent.gameObject, "提示", "您当前登录的是游客状态，不能分享哦！");
        }
        //只显示自己所使用的社区分享平台
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByQQ)
        {
            OpenSharePlatformCLick();
            ShareQQ.SetActive(true);
        }
        else if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByWeiXin)
        {
            OpenSharePlatformCLick();
            ShareWX.SetActive(true);
        }
        //只显示本机安装的社区分享平台

        var acc = Apollo.IApollo.Instance.GetAccountService();
        var res2 = new Apollo.ApolloAccountInfo();
        var ret = acc.GetRecord(ref res2);
        bool isqqInstalled = acc.IsPlatformInstalled(Apollo.ApolloPlatform.QQ);
        bool isweixinInstalled = acc.IsPlatformInstalled(Apollo.ApolloPlatform.Wechat);
        ShareQQ.SetActive(isqqInstalled);
        ShareQQZone.SetActive(isqqInstalled);
        ShareWX.SetActive(isweixinInstalled);
        ShareWXFriends.SetActive(isweixinInstalled);
    }

    /// <summary>
    /// Share type codes used here are 1 QQ, 2 QQ Zone, 3 WeChat friends and 4 WeChat; each click
    /// closes the chooser after sharing.
    /// </summary>
    public void ShareQQClick()
    {
        GameH5Share(1);
        CloseSharePlatformCLick();
        Log.Info(" ShareQQ  gamneview share qq");
    }
    public void ShareQQZoneClick()
    {
        GameH5Share(2);
        CloseSharePlatformCLick();
    }
    public void ShareWXClick()
    {
        GameH5Share(4);
        CloseSharePlatformCLick();
    }
    public void ShareWXFriendsClick()
    {
        GameH5Share(3);
        CloseSharePlatformCLick();
    }
    /// <summary>
    /// Stone placement is turned off while the platform chooser is open and turned back on when it
    /// closes.
    /// </summary>
    public void OpenSharePlatformCLick()
    {
        transform.Find("plBg/top/share/SharePlatform").gameObject.SetActive(true);
        AllowPutStone = false;
    }
    public void CloseSharePlatformCLick()
    {
        transform.Find("plBg/top/share/SharePlatform").gameObject.SetActive(false);
        AllowPutStone = true;
    }
    /// <summary>
    /// When the config URL is empty, the previously stored GameH5ShareUrl is kept. The URL is
    /// filled through string.Format placeholders 0 to 5 in this order: server id, room id, table
    /// id, game tag, title, player uin. The result is then escaped for use as a URI.
    /// </summary>
    public string H5shareMaker()
    {
        if (GameUrlConfigManager.GetInstance().H5ShareGameUrl != string.Empty)
        {
            GameH5ShareUrl = GameUrlConfigManager.GetInstance().H5ShareGameUrl;
        }
        else
        {
            Log.Info(" Game H5 Share H5GameShareUrl is null ");
        }
        Log.Info("H5ShareGameUrl: " + GameH5ShareUrl);
        string url = string.Empty;
        string title =  "星河围棋在线对弈";
        url = string.Format(GameH5ShareUrl, SingletonBase<AppData>.instance.FriendRoomSvrID, SingletonBase<AppData>.instance.FriendRoomRoomID,
            PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).tableId, GameTag,title,PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin);
        url = Uri.EscapeUriString(url);
        Log.Info("H5shareMaker url: " + url);
        return url;
    }
    /// <summary>
    /// Besides returning the colour character, this sets SelfColor to 1 when id is the black
    /// player's and to 2 in every other case.
    /// </summary>
    string getColor(long id)
    {
        string temp = string.Empty;
        Log.Info("RoomManage.getRoomInstance().gameInfo().blackPlayer().id(): " + RoomManage.getRoomInstance().gameInfo().blackPlayer().id() + " id: " + id);
        if (RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == id)
        {
            SelfColor = 1;
            temp = "黑";
        }
        else
        {
            SelfColor = 2;
            temp = "白";
        }
        return temp;
    }
    /// <summary>
    /// Shares the H5 URL with a fixed title and a "player VS player" line. Type 2 has no separate
    /// body in the title, so the matchup text is appended to the title for it.
    /// </summary>
    void GameH5Share(int type)
    {
        string title = string.Empty;
        string context = string.Empty;
        title = "星河围棋在线对弈";
        context = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName + " VS " + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName + " 精彩不容错过!";
        if (type == 2)
        {
            title = title + " " + context;
        }
        ApolloCommon.instance.ShareURL(type, title, context,
                H5shareMaker());
        Log.Info(" GameH5Share gameview h5 share type: " + type + " title: " + title +" context:  " + context);
    }
    #endregion
}
