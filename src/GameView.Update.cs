/*
 * Handles the game screen's per-frame polling and its UI state changes. Each frame, Update reads
 * shared flags on AppData and GlobalView (a pending reconnect type, a newly pushed remote stone)
 * and applies them. It closes open popups when a click lands outside them, and on frame-count
 * intervals it refreshes the clock, queries the network type through TSDKService and redraws the
 * counting countdown digits. Error events become display text in GetErrorMsg, which OnErrorCode
 * shows as a tip. The other methods switch UI groups: the bottom bar modes, the win and draw
 * result screens, the leave flow with its confirmation box in AI games, and the matching mask
 * animation, whose last frame schedules gradualHideMatchingAni.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using sellalia;
using System.Collections;
using System.Collections.Generic;


public partial class GameView : EventViewSceneBase
{
    //--------------------------------------
    //观战局势计算后端
    private  void CounterStatus()
    {
        // Takes a snapshot of the main board and dispatches it for judging. The locals are only
        // defaults, because GetData overwrites them through ref. The grid is allocated at 19x19,
        // and the loops below always read all 19x19 cells whatever the board size.
        BoardSize boardSize = BoardSize.BS_19;
        BoardCell[,] boardCells = new BoardCell[19, 19];
        StoneColor stoneColor = StoneColor.SC_NONE;
        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref boardCells, ref stoneColor);
        char[,] cells = new char[19, 19];
        // Each cell becomes a character: '0' for empty, '1' for black and '2' for white. Any other
        // stone value also becomes '0'. Both arrays use [x, y] indexing, so the character grid
        // keeps the source layout.
        for (int y = 0; y < 19; y++)
        {
            for (int x = 0; x < 19; x++)
            {
                switch (boardCells[x, y].stone)
                {
                    case StoneColor.SC_NONE:
                        cells[x, y] = '0';
                        break;
                    case StoneColor.SC_BLACK:
                        cells[x, y] = '1';
                        break;
                    case StoneColor.SC_WHITE:
                        cells[x, y] = '2';
                        break;
                    default:
                        cells[x, y] = '0';
                        break;
                }
            }
        }
        JudgeSituation data4;
        data4 = default(JudgeSituation);
        data4.strType = "1";
        // The board size sent comes from the room rule, not from the grid. On a 9 or 13 board the
        // listener therefore gets the full 19x19 character grid plus the real size.
        data4.boardsize = (int)RoomManage.getRoomInstance().gameInfo().rule().boardSize();
        data4.cells = cells;
        // The data goes out as a GameViewEvent.JudgeSituation event. Nothing comes back to this
        // method; any result reaches the view through whoever handles that event.
        base.dispatcher.Dispatch(GameViewEvent.JudgeSituation, data4);
    }
   
    //返回错误信息
    public string GetErrorMsg(IEvent evt)
    {
        // evt.data must be an ErrorCodeInfo, or the cast throws. The message starts as the param
        // text sent with the error, and each listed code replaces it with a fixed Chinese message.
        ErrorCodeInfo info = (ErrorCodeInfo)evt.data;
        int errorcode = info.iErrorCode;
        string paraminfo = info.param;
        switch ((ZalnoMex.ERROR_CODE)errorcode)
        {
            // Besides setting the text, this code sets canSkip to false for the rest of the game.
            // OnErrorCode recognises this code only by comparing against this exact string, so the
            // text in both places must stay identical.
            case ZalnoMex.ERROR_CODE.ERR_SKIPONEROUND_TIME_IS_OVERLIMIT:
                this.canSkip = false;
                paraminfo = "本局次数已用尽";
                break;
            case ZalnoMex.ERROR_CODE.ERR_REQ_CAL_IS_TOO_QUICK:
                paraminfo = "请求点目太频繁了";
                break;
            case ZalnoMex.ERROR_CODE.ERR_CUR_ROUNDNUM_CANNOT_FORCE_CAL:
                // The text depends on the selected board size: 19 gives 350 moves, 13 gives 150
                // and 9 gives 70. Any other size leaves the original param text unchanged.
                if (SingletonBase<AppData>.instance.m_SelectBoardSize == 19)
                    paraminfo = "强制点目功能在350手后开启";
                else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 13)
                    paraminfo = "强制点目功能在150手后开启";
                else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
                    paraminfo = "强制点目功能在70手后开启";
                break;
            case ZalnoMex.ERROR_CODE.ERR_WAIT_OPP_RSP_TIMEOUT:
                paraminfo = "对方拒绝点目请求";
                break;
            case ZalnoMex.ERROR_CODE.ERR_YOU_HAVE_NO_RIGHT:
                paraminfo = "你没权利执行这项操作";
                break;
            case ZalnoMex.ERROR_CODE.ERR_WAIT_TAKEBACKRSP_TIMEOUT:
                paraminfo = "等待悔棋响应超时";
                break;
            case ZalnoMex.ERROR_CODE.ERR_WAIT_DRAWRSP_TIMEOUT:
                paraminfo = "等待求和响应超时";
                break;
            case ZalnoMex.ERROR_CODE.ERR_REQDRAW_TIME_IS_OVERLIMIT:
                paraminfo = "请求和棋次数超过上限";
                break;
            case ZalnoMex.ERROR_CODE.ERR_SECTION_STATUS_IS_WRONG:
                paraminfo = "游戏状态不正确";
                break;
            case ZalnoMex.ERROR_CODE.ERR_CONTINUSOUS_TAKEBACK_FORBIDDEN:
                paraminfo = "禁止连续悔棋";
                break;
            case ZalnoMex.ERROR_CODE.ERR_TAKEBACK_TIME_IS_OVERLIMIT:
                paraminfo = "悔棋次数超限制";
                break;
            case ZalnoMex.ERROR_CODE.ERR_ROUND_NUM_IS_TOO_SMALL:
                paraminfo = "才刚下几手，不允许悔棋";
                break;
            case ZalnoMex.ERROR_CODE.ERR_THE_MOVE_IS_SUICIDE:
                paraminfo = "这步是自杀";
                break;
            case ZalnoMex.ERROR_CODE.ERR_THE_POS_IS_A_KO:
                paraminfo = "这个地方是个劫";
                break;
            case ZalnoMex.ERROR_CODE.ERR_ISNOT_YOU_TURN:
                paraminfo = "当前不是你的行棋权";
                break;
            case ZalnoMex.ERROR_CODE.ERR_THE_POS_HAS_STONE:
                paraminfo = "该位置已经有棋子了";
                break;
            case ZalnoMex.ERROR_CODE.ERR_COLOR_IS_INVAILDE:
                paraminfo = "颜色不对";
                break;
            case ZalnoMex.ERROR_CODE.ERR_BOARDPOS_IS_UNAVAILABLE:
                paraminfo = "该位置不允许下（禁着点，或者有棋子了）";
                break;
            case ZalnoMex.ERROR_CODE.ERR_OUTOF_BOARD:
                paraminfo = "坐标在棋盘外面";
                break;
            case ZalnoMex.ERROR_CODE.SO_ERROR_ID_UNPACK_ERROR:
                paraminfo = "系统错误";
                break;
            case ZalnoMex.ERROR_CODE.ERR_SYSTEM_UNKOWN_ERROR:
                paraminfo = "系统未知异常，出现这种错误，就是后端没处理对，理论上这个错误码永远不应该出现";
                break;
            // For this replay code the param text from the error is returned as it came.
            case ZalnoMex.ERROR_CODE.E_RET_REPLAY_MISS_MSG:
                break;
            // Every code not listed here, including numbers outside the enum, shows the generic
            // busy text and discards the param.
            default:
                paraminfo = "系统繁忙";
                break;
        }
        return paraminfo;
    }

   
    /// <summary>
    /// Destroys any open box first, then shows the mapped text as a tip that closes after 1.5
    /// seconds. The second GetErrorMsg call repeats the mapping; only the skip-limit message brings
    /// the menu back.
    /// </summary>
    public void OnErrorCode(IEvent evt)
    {
        BaseBox.Destroy();
        MessageBox.ShowBoxCopy(base.gameObject, GetErrorMsg(evt), BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
        if (GetErrorMsg(evt) == "本局次数已用尽")
        {
            ShowMenuState();
        }
    }
    //结束匹配黑色遮罩背景与时间动画
    private void gradualHideMatchingAni()
    {
        // Hides the matching mask and sets matchingOver, which Update checks before drawing game
        // time for Common rooms of type 2.
        MatchingMaskObj.SetActive(false);
        matchingOver = true;
        StoneColor currCurrStone = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        // The side of the player to move decides which player panel's timer sprite becomes
        // libTimeBox. If the side is neither left nor right, libTimeBox keeps whatever value it
        // already had.
        TurnSide side = this.GetSideByColor((int)currCurrStone);
        if (side == TurnSide.TS_LEFT)
        {
            this.libTimeBox = this.blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").gameObject;
        }
        else if (side == TurnSide.TS_RIGHT)
        {
            this.libTimeBox = this.whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").gameObject;
        }
        libTimeBox.SetActive(true);
    }

    /// <summary>
    /// Coroutine that plays the matching mask as a flipbook, one MaskLib texture per frame, waiting
    /// for the end of each frame first. Frames only draw while MaskPlayer is true, but the loop
    /// counter keeps advancing either way. The timer sprite stays hidden during the earlier frames.
    /// </summary>
    private IEnumerator ShowMatchingTip()
    {
        for (int i = 0; i < frames; ++i)
        {

            yield return new WaitForEndOfFrame();
            if (this.MaskPlayer == true && i < frames)
            {
                MatchingMaskObj.SetActive(true);
                MatchingMaskObj.GetComponent<UIPanel>().clipTexture = this.MaskLib[i];
                // On the last index, the matching animation stops, the alpha tween restarts from
                // the beginning, and the mask hide is scheduled for 0.5 s later. CancelInvoke
                // first means repeated runs leave only one pending hide.
                if (i == frames - 1)
                {
                    MatchingAniSwitch(false);
                    this.matchingAlpha.enabled = true;
                    this.matchingAlpha.ResetToBeginning();
                    this.matchingAlpha.PlayForward();
                    CancelInvoke("gradualHideMatchingAni");
                    Invoke("gradualHideMatchingAni", 0.5f);
                }
                else if (this.libTimeBox != null)
                {
                    this.libTimeBox.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Each block has its own try/catch, so an exception in one only gets logged and the later
    /// blocks still run. The exception is the early return in the every-other-frame block, which
    /// ends the frame.
    /// </summary>
    void Update()
    {
        //check reconnect state
        try
        {
            if (GlobalView.Instance.GetReconnectType() != 0 && GameView.GameIsBegin)
            {
                int reconnType = GlobalView.Instance.GetReconnectType();
                // The type is reset to 0 before it is handled. Each reconnect therefore triggers
                // MainsvrReconnetCheck once, and only after GameIsBegin is true.
                GlobalView.Instance.SetReconnectType(0); //重连时用过一次就消除

                Log.Info("GameView update GameIsBegin reconType: " + reconnType);
                MainsvrReconnetCheck(reconnType);
            }
        }
        catch (System.SystemException e)
        {
            Log.Error(" GameView Update  GetReconnectType exc: " + e);
        }

        if (AppData.instance.IsNewPutStoneMsg)
        {
            try
            {
                // The flag is cleared before processing, so a message that throws is logged once
                // rather than retried every frame. A move whose seat matches the player at view
                // seat 0 is tagged as the player's own remote move; any other seat counts as the
                // opponent's.
                AppData.instance.IsNewPutStoneMsg = false;
                PutStoneSoMsg putStoneSoMsg = AppData.instance.putStoneMsg;
                PutStone putStone;
                putStone = default(PutStone);
                putStone.x = putStoneSoMsg.x;
                putStone.y = putStoneSoMsg.y;
                putStone.color = putStoneSoMsg.color;
                if (putStoneSoMsg.iSeatID == PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).seatId)
                {
                    putStone.bRefreshType = PutStoneViewType.SELF_REMOTE;
                }
                else
                {
                    putStone.bRefreshType = PutStoneViewType.OTHER_REMOTE;
                }
                // With IsRefBoardDurSendMsg at 0, only the one stone is applied. Otherwise the
                // whole board is redrawn and the flag goes back to 0, so only this one message
                // takes the full-refresh path.
                if (AppData.instance.IsRefBoardDurSendMsg == 0)
                {
                    RemoteRefBoard(putStone);
                }
                else
                {
                    RefBoard();
                    AppData.instance.IsRefBoardDurSendMsg = 0;
                }

            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update IsNewPutStoneMsg exc: " + e);
            }
        }

        //判断右上角是否关闭。让子的盘面
        if (theTrendBtn && theTrendBtn.active && Input.GetMouseButton(0))
        {
            try
            {
                if (UICamera.selectedObject !=null && UICamera.selectedObject.tag == "qizi")
                {
                    EraseJudgeView();
                    theTrendBtn.active = false;
                    whiteplayer.SetActive(true);
                    blackplayer.SetActive(true);
                    TrendBtn.gameObject.SetActive(true);
                    TrendBtnClose.gameObject.SetActive(false);
                    TrendAniForClickPlayReverse();
                    TrendPanel.gameObject.SetActive(false);
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update theTrendBtn exc: " + e);
            }
        }


        if (chatGrid && chatGrid.transform.parent.parent.active && Input.GetMouseButton(0))//判断聊天框是否关闭
        {
            try
            {
                // The chat panel is the grandparent of chatGrid. A press on anything outside it,
                // other than the object named "chat", toggles chat shut through OnChatButtonClick.
                // With no selected object, the access throws and the catch logs it.
                if (!UICamera.selectedObject.transform.IsChildOf(chatGrid.transform.parent.parent) 
                    && UICamera.selectedObject.name != "chat")
                {
                    OnChatButtonClick();
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update chatGrid exc: " + e);
            }
        }

        // GetMouseButtonDown fires once per press. Presses on "InfoBg" or "turn" keep the title
        // info open; any other press hides it and plays the info button's rotation in reverse.
        if (TitleInfo!=null && TitleInfo.activeSelf && Input.GetMouseButtonDown(0))
        {
            try
            {
                if (UICamera.selectedObject.name != "InfoBg" &&
                   UICamera.selectedObject.name != "turn")
                {
                    isShow = false;
                    TitleInfo.SetActive(isShow);
                    TitleInfoBtn.GetComponent<TweenRotation>().PlayReverse();
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update TitleInfo exc: " + e);
            }
        }

        // Runs on even frames. Once the game has ended, the return here skips the rest of Update
        // on those frames. Every multiple of 120 and of 10 is even, so after the game ends the
        // network query and the countdown never run again, and the face-grid block runs only on
        // odd frames.
        if (Time.frameCount % 2 == 0)   //show system time!!!
        {
            if (g_GameStatus == GameView.GameStatus.GameIsEnd)
            {
                return;
            }

            try
            {
                String dateTime = TimeUtil.GetHourMinute();
                ShowSystemTime(dateTime);   //显示系统时间

                if (this.startGameTimer)  //game timer!!!
                {
                    // Game time waits for matchingOver only in Common rooms of type 2 on a 9, 13
                    // or 19 board. Every other combination shows game time as soon as
                    // startGameTimer is set.
                    if (CurrentGameType == GameView.GameRoomType.Common)
                    {
                        if (AppData.instance.GetRoomType() == 2)
                        {
                            if (RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_13 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_19)
                            {
                                if (matchingOver)
                                {
                                    ShowGameTime();		   //显示系统时间和游戏时间
                                }
                            }
                            else
                            {
                                ShowGameTime();		   //显示系统时间和游戏时间
                            }
                        }
                        else
                        {
                            ShowGameTime();		   //显示系统时间和游戏时间
                        }
                    }
                    else
                    {
                        ShowGameTime();		   //显示系统时间和游戏时间
                    }
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update ShowSystemTime exc: " + e);
            }
        }

        if (faceGrid && faceGrid.active)//判断动画表情是否关闭
        {
            try
            {
                // A press inside faceGrid activates the first child of the pressed object, marking
                // it. Any other state, including no selection, deactivates the first child of
                // every grid item.
                if (UICamera.selectedObject != null && UICamera.selectedObject.transform.IsChildOf(faceGrid.transform))
                {
                    UICamera.selectedObject.transform.GetChild(0).active = true;
                }
                else
                {
                    for (int i = 0; i < faceGrid.transform.childCount; i++)
                    {
                        faceGrid.transform.GetChild(i).GetChild(0).active = false;
                    }
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update faceGrid exc: " + e);
            }
        }

        // Runs every 120 frames, which is about 2 seconds at 60 fps. The query struct is copied
        // into unmanaged memory of its marshalled size and handed to TSDKService as size plus
        // pointer. The memory is freed right after the call, so the service must not keep the
        // pointer. The reply arrives through OnReqNetTypeRsp.
        if (Time.frameCount % 120 == 0) //每2秒一次检测
        {
            //检查网络类型
            RenviNor.U2TQueryNetType queryNetType;
            queryNetType = default(RenviNor.U2TQueryNetType);
            queryNetType.cmdId = 910;
            int size = Marshal.SizeOf(queryNetType);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(queryNetType, ptr, false);
            TSDKService.OnTSDKMessage(size, ptr);
            Marshal.FreeHGlobal(ptr);
            // Enforces silencing: if AppData says the player is silenced while the mic sprite
            // still shows "openmic", the sprite switches to "closemic" and the voice mic is
            // closed.
            if (SingletonBase<AppData>.instance.IsSilenced && Mic.GetComponent<UISprite>().spriteName == "openmic")
            {
                Mic.GetComponent<UISprite>().spriteName = "closemic";
                GCloudVoiceView.GetInstance().CloseMic();
            }
        }

        if (Time.frameCount % 10 == 0) //counter display time & man
        {
            try
            {
                // Recalculates at most once per second of Time.time. D_time = isTimer − (Time.time
                // − counterTotalTime − 1). For example, isTimer 30, counterTotalTime 100 and
                // Time.time 110 give 30 − 9 = 21. A value at or below 1 is set to 0 and
                // AgainCounter is called.
                if (totalTime > 0 && (Time.time - oldTime) >= 1)
                {
                    oldTime = Time.time;
                    D_time = isTimer - (Time.time - counterTotalTime - 1);
                    if (D_time <= 1)
                    {
                        D_time = 0;
                        AgainCounter();
                    }
                }
                if (counterPrefab != null && isTimer > 0)
                {
                    // Draws the whole part as two digit sprites. With 21, the tens sprite shows
                    // "num2" and the units "num1". With 7, the integer division gives 0, so the
                    // tens sprite is hidden and the units show "num7".
                    if ((int)D_time / 10 != 0)
                    {
                        counterTimerTen.enabled = true;
                        counterTimerPer.enabled = true;
                        counterTimerTen.spriteName = "num" + ((int)D_time / 10).ToString();
                        counterTimerPer.spriteName = "num" + ((int)D_time % 10).ToString();
                    }
                    else
                    {
                        counterTimerTen.enabled = false;
                        counterTimerPer.enabled = true;
                        counterTimerPer.spriteName = "num" + ((int)D_time % 10).ToString();
                    }
                }
            }
            catch (System.SystemException e)
            {
                Log.Error(" GameView Update totalTime exc: " + e);
            }
        }
    }

    public void SwitchBottomBar(BottomBarType type)
    {
        // Normal mode shows the standard action buttons and hides the stone-confirm group.
        // ConfirmPutStone does the reverse, and also hides the trend close button and the more
        // panel. Any other type changes nothing, and renjiLeave is left as it is in confirm mode.
        if (type == BottomBarType.Normal)
        {
            base.transform.Find("Panel/renjiLeave").gameObject.SetActive(true);
            base.transform.Find("Panel/chat").gameObject.SetActive(true);
            base.transform.Find("Panel/btn_giveUp_bg").gameObject.SetActive(true);
            base.transform.Find("Panel/btn_requestCounter_bg").gameObject.SetActive(true);
            base.transform.Find("Panel/bnTrend").gameObject.SetActive(true);
            base.transform.Find("Panel/buttonButtonBg").gameObject.SetActive(true);
            base.transform.Find("Panel/moreButton_bg").gameObject.SetActive(true);
            base.transform.Find("Panel/SetPieceButtonGroup").gameObject.SetActive(false);
         
        }
        else if (type == BottomBarType.ConfirmPutStone)
        {
            base.transform.Find("Panel/SetPieceButtonGroup").gameObject.SetActive(true);
            base.transform.Find("Panel/chat").gameObject.SetActive(false);
            base.transform.Find("Panel/btn_giveUp_bg").gameObject.SetActive(false);
            base.transform.Find("Panel/btn_requestCounter_bg").gameObject.SetActive(false);
            base.transform.Find("Panel/bnTrend").gameObject.SetActive(false);
            base.transform.Find("Panel/bnTrendClose").gameObject.SetActive(false);
            base.transform.Find("Panel_more").gameObject.SetActive(false);
            base.transform.Find("Panel/buttonButtonBg").gameObject.SetActive(false);
            base.transform.Find("Panel/moreButton_bg").gameObject.SetActive(false);
        }
    }

    public void OnReqNetTypeRsp(IEvent evt)
    {
        if (evt != null && evt.data != null)
        {

            // A null event or null data is ignored. Otherwise the data must be a
            // T2UMsgNetworkType, and its EApnType is stored in netType.
            RenviNor.T2UMsgNetworkType data3 = (RenviNor.T2UMsgNetworkType)evt.data;
            netType = data3.EApnType;
        }
    }

    /////////////////////for new view layout/////////////////////////
    public void OnInintCombatRusultState(bool state)
    {
        // state shows or hides the top bar, the player panels, the trend button, the leave button
        // and the more panel together. In an AI game, chat, speaker and mic are always hidden
        // regardless of state. Both confirm banners are always hidden.
        Log.Info(" OnInintCombatRusultState: " + state);
        Planel_more.SetActive(state);
        plBg.transform.FindChild("Time").gameObject.SetActive(state);
        plBg.transform.FindChild("top").gameObject.SetActive(state);
        plBg.transform.FindChild("black_player").gameObject.SetActive(state);
        plBg.transform.FindChild("white_player").gameObject.SetActive(state);
        TrendBtn.gameObject.SetActive(state);
        LeaveSceneButton.SetActive(state);
        //人机对弈时隐藏聊天和语音
        if (!SingletonBase<AppData>.instance.GetAIState())
        {
            base.transform.Find("Panel/chat").gameObject.SetActive(state);
            Speaker.SetActive(state);
            Mic.SetActive(state);
        }
        else
        {
            base.transform.Find("Panel/chat").gameObject.SetActive(false);
            Speaker.SetActive(false);
            Mic.SetActive(false);
        }
        base.transform.Find("plBg/Set").gameObject.SetActive(state);
        topOtherConfirm.SetActive(false);
        topConfirm.SetActive(false);

        //特殊处理，当判断出胜负结果，但是此时界面上的悔棋按键还是停留在所有按键的时候，状态是停留在了放下棋子，自己没有按确认的时候
        if (base.transform.Find("Panel/SetPieceButtonGroup").gameObject.activeSelf)
        {
            bottonButtonSwitch(state);
            base.transform.Find("Panel/SetPieceButtonGroup").gameObject.SetActive(false);
        }
        else
        {
            bottonButtonSwitch(state);
        }
    }
    /// <summary>
    /// 更多按键
    /// </summary>
    public void OnMoreButtonClick()
    {
        // Toggles the more panel: each call flips its current active state.
        Log.Info(" OnMoreButtonClick activeSelf: " + Planel_more.activeSelf);
        if (Planel_more.activeSelf)
        {
            Planel_more.SetActive(false);
            Log.Info(" OnMoreButtonClick: set false");
        }
        else
        {
            Planel_more.SetActive(true);
            Log.Info(" OnMoreButtonClick: set true");
        }
    }
    /// <summary>
    /// 离开对局以及离开人机对对弈按键
    /// </summary>
    public void renjiLeave()
    {
        Log.Info(" GameView renjiLeave Click AppData.instance.GetAIState(): " + AppData.instance.GetAIState());
        // Outside an AI game, leaving goes straight to DuijuLeave. In an AI game, a confirmation
        // box appears first and IfLeave handles the answer.
        if (!AppData.instance.GetAIState())
            DuijuLeave();
        else
        {
            BaseBox.onBoxResultDele fun = new BaseBox.onBoxResultDele(this.IfLeave);
            MessageBox.ShowBox(base.gameObject, "提示", "确定离开人机对弈？", fun, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }
    }

    public void DuijuLeave()
    {
        Log.Info(" DuijuLeave startGameTimer: " + startGameTimer + " AppData.instance.GetReconnectState(): " + AppData.instance.GetReconnectState());

        //进行对局
        if (startGameTimer == true && AppData.instance.GetReconnectState() == 2)
        {
            OnBack();
            if (chatGrid && chatGrid.transform.parent.parent.active)//判断聊天框是否关闭
            {
                OnChatButtonClick();
            }
        }
        else
        {
            OnReturnButtonClick();
        }
    }

    private bool IfLeave(BaseBox.EnumButtonClick result)
    {
        // Only OK leaves; any other answer does nothing. For AI games, the room and sit-down flags
        // are reset and the back event is dispatched. The pending stone message is also cleared so
        // Update cannot apply it after leaving, and the AI draw counter returns to 0. The scene
        // switch happens for any OK, AI game or not.
        if (result == BaseBox.EnumButtonClick.OK)
        {
            CloseTrendIfOpen();
            GameView.GameIsBegin = false;
            if (AppData.instance.GetAIState())
            {
                this.ResultPanelShow = false;
                //发一个消息告诉mod退出房间，等待对局匹配
                RenviNor.MsgCGIInvite msgCGIInvite;
                msgCGIInvite = default(RenviNor.MsgCGIInvite);
                GlobalView.curDateInfo = msgCGIInvite;
                SingletonBase<AppData>.instance.SetSitDownState(false);
                AppData.instance.InviteInRoom = false;
                base.dispatcher.Dispatch(GameViewEvent.BackSceneClk);
                MatchingAinOver();
                //清除是否推送收到数据消息
                AppData.instance.IsNewPutStoneMsg = false;
                AIPlayReturnProcess();
                aiHeQiClickCount = 0;

            }
           
            SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
        }
        return true;
    }

    public void OnScaleState(bool IsState)
    {
        // true moves the share board to y −90 and scales it to 0.82. false does not undo that; it
        // only clears isContinue.
        if (IsState)
        {
            ShareBoard.Instance.SetShareBoardPos(new Vector3(0f, -90f, 0f));
            ShareBoard.Instance.SetShareBoardScale(new Vector3(0.82f, 0.82f, 1f));
        }
        if (!IsState && isContinue == true)
        {
            isContinue = false;
        }
    }

    private IEnumerator DelayTimer(float timer)
    {
        // After the delay, the combat type label appears only in a non-AI, Common room of type 2.
        yield return new WaitForSeconds(timer);
        if (!SingletonBase<AppData>.instance.GetAIState())
        {
            if (GameView.CurrentGameType == GameView.GameRoomType.Common)
            {
                if (AppData.instance.GetRoomType() == 2)
                {
                    this.combatTypeLabel.SetActive(true);
                }
            }
        }
    }

   

    //胜利与失败对方表情
    public void OnCombatResultWin()
    {
        // Shows the win result. The label's fade waits 2 s, and resetting before playing restarts
        // it on every call.
        combatTypeLabel.GetComponent<TweenAlpha>().delay = 2f;//按键延迟
        combatTypeLabel.GetComponent<TweenAlpha>().ResetToBeginning();
        combatTypeLabel.GetComponent<TweenAlpha>().PlayForward();
        // Only when a last-move marker exists: it is erased, then the trend window opens if no
        // counting was agreed. Otherwise the agreement flag is reset and the trend button and
        // confirm panel are hidden.
        if (LastViewTag != null)
        {
            EraseLastViewTag();
            if (isAgreeCounter == false)//didnt count, pop menu into trend window. 
            {
                thetrendBtnClick();
            }
            else
            {
                isAgreeCounter = false;
                base.transform.Find("Panel/theTrendBtn").active = false;
                base.transform.Find("plBg/bg_bamboo/Panel").active = false;//remove confirm panel.
            }
        }

        // Clearing startGameTimer stops Update from drawing game time.
        startGameTimer = false;
        // The own profile shows the win sprite and the opponent's shows the loser sprite.
        base.transform.Find("CombatResult/SharePanel/selfInfo_Sprite/win").active = true;
        base.transform.Find("CombatResult/SharePanel/selfInfo_Sprite/loser").active = false;
        base.transform.Find("CombatResult/SharePanel/otherInfo_Sprite/win").active = false;
        base.transform.Find("CombatResult/SharePanel/otherInfo_Sprite/loser").active = true;

        PutStoneView.Instance.DestroyLastGameObject();

        OnInintCombatResultState();

        combateResultAndAnimator.SetActive(false);
        combatResultLoserAnimator.transform.parent.gameObject.SetActive(false);
        ContineBtn.gameObject.SetActive(true);
        combatResultWinAnimation.GetComponent<CombatResultAnimationController>().PlayCombatResultWin();

        // Starts DelayTimer at 0.35 s, so the combat type label may appear shortly after the win
        // animation starts.
        StartCoroutine(DelayTimer(0.35f));
        //负子标签
        bandWLabel.gameObject.SetActive(true);
        bandWLabel.transform.GetComponent<TweenAlpha>().PlayForward();
        bandWLabel.transform.GetComponent<TweenAlpha>().ResetToBeginning();
        // Every listed board size (19, 13 and 9) empties the label text; any other size leaves it
        // as it is.
        if (SingletonBase<AppData>.instance.m_SelectBoardSize == 19)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 13)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
       
        // The change-player button shows in Common rooms and hides in Replay. The isRenji check
        // comes last, so it hides the button even in Common rooms.
        if (GameView.CurrentGameType == GameView.GameRoomType.Common)
        {

            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(true);
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Replay)
        {
            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
        //RIJI no change oppo
        if (SingletonBase<AppData>.instance.isRenji == true)
        {
            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }

    }

    //和棋对方表情
    public void OnCombatResultAnd()
    {
        // Shows the draw result, with the same 2 s delayed label fade as the win screen.
        combatTypeLabel.GetComponent<TweenAlpha>().delay = 2f;//按键延迟
        combatTypeLabel.GetComponent<TweenAlpha>().ResetToBeginning();
        combatTypeLabel.GetComponent<TweenAlpha>().PlayForward();
        if (LastViewTag != null)
        {
            EraseLastViewTag();
            // Unlike the win screen, the counting-agreed branch only resets the flag and leaves
            // the trend panels as they are.
            if (isAgreeCounter == false) //didnt count, pop menu into trend window. 
            {
                thetrendBtnClick();
            }
            else
                isAgreeCounter = false;
        }
        startGameTimer = false;
        // A draw clears all four win and loser sprites and hides the black-and-white label. It
        // shows the draw animator instead of the win animation, and no DelayTimer is started.
        base.transform.Find("CombatResult/SharePanel/selfInfo_Sprite/win").active = false;
        base.transform.Find("CombatResult/SharePanel/selfInfo_Sprite/loser").active = false;
        base.transform.Find("CombatResult/SharePanel/otherInfo_Sprite/win").active = false;
        base.transform.Find("CombatResult/SharePanel/otherInfo_Sprite/loser").active = false;

        PutStoneView.Instance.DestroyLastGameObject();
        bandWLabel.gameObject.SetActive(false);
        OnInintCombatResultState();

        combatResultLoserAnimator.transform.parent.gameObject.SetActive(false);
        combateResultAndAnimator.SetActive(true);
        combatResultWinAnimation.SetActive(false);
        ContineBtn.gameObject.SetActive(true);
        if (SingletonBase<AppData>.instance.m_SelectBoardSize == 19)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 13)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        // The draw screen also hides both confirm banners itself, on top of those hidden by the
        // result-state setup.
        topOtherConfirm.SetActive(false);
        topConfirm.SetActive(false);
        if (GameView.CurrentGameType == GameView.GameRoomType.Common)
        {
            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(true);
        }
        else if (GameView.CurrentGameType == GameView.GameRoomType.Replay)
        {
            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
        //RIJI no change oppo
        if (SingletonBase<AppData>.instance.isRenji == true)
        {
            base.transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
    }
}
