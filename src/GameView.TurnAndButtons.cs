/*
 * Drives the in-game board view's turn display and command buttons for a stone board game.
 * SetSideSign and SetPlayerTurn mark which panel holds which stone and highlight the clock of the
 * side to move, and SetGameTime writes each clock update into the panels. Button handlers (back,
 * pass, retract, count, draw, resign, trend) either dispatch a GameViewEvent directly or show a
 * confirmation box whose callback dispatches it; back, offline early draw and resign all end in
 * IfLessRound. The trend requests encode the main board as a 19x19 grid of '0', '1' and '2'
 * characters and dispatch it as JudgeSituation. Fields such as TotalTime, libTimeBox,
 * isTimer_black/isTimer_white, trendShow, clickCount and ReceiveTrend carry state between these
 * calls.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using sellalia;
using System.Text;
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;

///
///游戏界面
///

public partial class GameView : EventViewSceneBase
{
    /// <summary>
    /// Throughout this file the blackplayer panel is the left side and whiteplayer the right.
    /// TS_LEFT gives the left panel the black stone icon and the right panel the white one, and the
    /// result share panel mirrors this. TS_RIGHT swaps both pairs, and any other value hides all
    /// eight icons.
    /// </summary>
    void SetSideSign(TurnSide side)
    {
        if (side == TurnSide.TS_LEFT)
        {
            blackplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(true);
            blackplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(false);
            whiteplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(false);
            whiteplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(true);

            // The legacy active property toggles the node's GameObject the same way SetActive
            // does.
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/white").active = false;
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/black").active = true;

            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/white").active = true;
            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/black").active = false;
        }
        else if (side == TurnSide.TS_RIGHT)
        {
            blackplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(false);
            blackplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(true);
            whiteplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(true);
            whiteplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(false);

            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/white").active = true;
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/black").active = false;

            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/white").active = false;
            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/black").active = true;
        }
        else
        {
            blackplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(false);
            blackplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(false);
            whiteplayer.transform.Find("StonePanel/stone_black").gameObject.SetActive(false);
            whiteplayer.transform.Find("StonePanel/stone_white").gameObject.SetActive(false);

            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/white").active = false;
            transform.Find("CombatResult/SharePanel/selfInfo_Sprite/black").active = false;

            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/white").active = false;
            transform.Find("CombatResult/SharePanel/otherInfo_Sprite/black").active = false;
        }
    }

    /// <summary>
    /// The side to move gets its timer sprite shown, stored in libTimeBox, tinted and pulsed. The
    /// waiting side's sprite is hidden, its tween is disabled and it is given a fixed tint. A color
    /// that maps to neither side only resets both labels.
    /// </summary>
    void SetPlayerTurn(int color)
    {
        TurnSide side = GetSideByColor(color);

        if (side == TurnSide.TS_LEFT)
        {
            // Colour channels are written in 0–255 units and divided by 255 to fit Unity's 0–1
            // Color range.
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(151f / 255f, 187f / 255f, 175f / 255f, 1f);

            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").active = false;
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").active = true;

            // libTimeBox always holds the sprite of the side that was last given the turn.
            libTimeBox = blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").gameObject;

            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").GetComponent<TweenColor>().enabled = false;
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").GetComponent<UISprite>().color = new Color(216f / 255f, 232f / 255f, 228f / 255f, 1f);

            if (TotalTime <= 0)
            {
                blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
            else
            {
                blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
            // Rewinding before PlayForward restarts the tween from its start value on every turn
            // change instead of resuming a half-finished run.
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().ResetToBeginning();
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().PlayForward();

            // The tween is disabled before the fixed colour is written, so a running NGUI tween
            // cannot overwrite that colour on its next update.
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().enabled = false;
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<UISprite>().color = new Color(217f / 255f, 233f / 255f, 229f / 255f, 1f);
        }
        else if (side == TurnSide.TS_RIGHT)
        {
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").active = false;
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").active = true;

            libTimeBox = whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").gameObject;

            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(151f / 255f, 187f / 255f, 175f / 255f, 1f);
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").GetComponent<TweenColor>().enabled = false;
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft/Sprite").GetComponent<UISprite>().color = new Color(216f / 255f, 232f / 255f, 228f / 255f, 1f);

            if (TotalTime <= 0)
            {
                whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
            else
            {
                whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().ResetToBeginning();
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().PlayForward();

            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenColor>().enabled = false;
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<UISprite>().color = new Color(217f / 255f, 233f / 255f, 229f / 255f, 1f);
        }
        else
        {
            // Neither side is to move, so both clock labels go back to the idle tint and the
            // sprites keep their last state.
            blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(151f / 255f, 187f / 255f, 175f / 255f, 1f);
            whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(151f / 255f, 187f / 255f, 175f / 255f, 1f);
        }
    }

    /// <summary>
    /// 设置时间
    /// </summary>
    /// <param name="color">Color.</param>
    /// <param name="totletime">Totletime.</param>
    /// <param name="leftcount">Leftcount 读秒次数.</param>
    /// <param name="lefttime">秒数.</param>
    /// <param name="coundownTime">Coundown time.</param>
    public void SetGameTime(int color, int totletime, int leftcount, int lefttime, int coundownTime)
    {
        // Returning here, before any shared field is written, means an unknown color changes
        // nothing.
        GameObject showObject = GetSideObjectByColor(color);
        TurnSide side = GetSideByColor(color);
        if (showObject == null)
        {
            return;
        }
        // The current stone is read up front and used at the end to decide whether to play the
        // countdown sound.
        StoneColor nowColor = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        //发来的总时间
        TotalTime = totletime;
        //次数
        branchCount = leftcount;
        // TotalTime, branchCount and branchTime are overwritten on every call, whichever side is
        // reported, so they hold the values from the latest update.
        branchTime = lefttime;
        //倒计时间
        string strTime = string.Format("{0:D2}", totletime / 60) + ":" + string.Format("{0:D2}", totletime % 60);
        showObject.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().text = "[b]" + strTime + "[-]";
        if (side == TurnSide.TS_RIGHT)
        {
            // Only the right side's remaining main time is kept in rightTime.
            rightTime = totletime;
        }
        //读秒次数
        strTime = (leftcount).ToString();
        showObject.transform.Find("bg_bn/Sprite/lbCountdownCount").GetComponent<UILabel>().text = strTime + "次";
        //秒数
        showObject.transform.Find("bg_bn/Sprite/lbCountdownLeft").GetComponent<UILabel>().text = coundownTime + "s";
        // This is the countdown text, for example a lefttime of 7 gives "00:07". It replaces the
        // main clock text only when totletime is exactly 0.
        strTime = "00:" + string.Format("{0:D2}", lefttime);
        if (totletime == 0)
        {
            showObject.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().text = "[b]" + strTime + "[-]";
        }
        //开始读秒
        if (totletime <= 0)
        {
            // The isTimer flags latch, so the countdown tint is applied only on the first update
            // after a side's main time runs out. Nothing in this method clears them.
            if (side == TurnSide.TS_LEFT && !isTimer_black)
            {
                isTimer_black = true;
                blackplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
            if (side == TurnSide.TS_RIGHT && !isTimer_white)
            {
                isTimer_white = true;
                whiteplayer.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetComponent<UILabel>().color = new Color(255f / 255f, 140f / 255f, 88 / 255f, 1f);
            }
        }
        // lefttime equal to coundownTime marks the first tick of a fresh countdown period; with a
        // 30 s period, only the update carrying lefttime 30 plays the scale pulse.
        if (totletime <= 0 && leftcount >= 0 && lefttime == coundownTime)
        {
            showObject.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenScale>().ResetToBeginning();
            showObject.transform.Find("bg_bn/TimerBg/lbTimeLeft").GetChild(0).GetComponent<TweenScale>().PlayForward();
        }

        // The countdown sound plays only in countdown, only on the local player's turn and only if
        // sound is enabled in the settings.
        if (totletime <= 0 && PutStoneView.Instance.IsMyTurn(nowColor))
        {
            if (setXml.m_bSoundPlayer)
                PlayCountDownSound(lefttime);
        }
    }
    void TitleInfoClick()
    {
        // Komi is stored in hundredths, so a value of 650 is shown as 6.5. Total time is shown in
        // whole minutes, so 1800 s shows as 30. The labels are refilled on every click, including
        // the click that hides the panel.
        TitleInfo.transform.Find("InfoBg/first/Labelnumber").GetComponent<UILabel>().text = ((float)(RoomManage.getRoomInstance().gameInfo().rule().komi()) / 100).ToString();
        TitleInfo.transform.Find("InfoBg/secend/Labelnumber").GetComponent<UILabel>().text = (RoomManage.getRoomInstance().gameInfo().rule().totalTime() / 60).ToString();
        TitleInfo.transform.Find("InfoBg/third/Labelnumber").GetComponent<UILabel>().text = RoomManage.getRoomInstance().gameInfo().rule().countdownTime().ToString();
        TitleInfo.transform.Find("InfoBg/fourth/Labelnumber").GetComponent<UILabel>().text = RoomManage.getRoomInstance().gameInfo().rule().countdownCount().ToString();

        // isShow flips on each click; the rotation plays forward when the panel opens and in
        // reverse when it closes, so the button angle follows the panel state.
        isShow = !isShow;
        TitleInfo.SetActive(isShow);

        TitleInfoBtn.GetComponent<TweenAlpha>().ResetToBeginning();
        TitleInfoBtn.GetComponent<TweenAlpha>().Play();

        if (isShow)
        {
            TitleInfoBtn.GetComponent<TweenRotation>().Play();
        }
        else
        {
            TitleInfoBtn.GetComponent<TweenRotation>().PlayReverse();
        }
    }

    public void ShowSitFailed()
    {
        // The hint is shown only if m_hintObj has been assigned.
        if (null != m_hintObj)
        {
            m_hintObj.SetActive(true);
        }

    }

    bool IfBack(BaseBox.EnumButtonClick result)
    {
        // OK closes any open trend view first, then IfLessRound dispatches GiveUp and leaves voice
        // chat.
        if (result == BaseBox.EnumButtonClick.OK)
        {
            CloseTrendIfOpen();
            IfLessRound();
        }
        return true;
    }

    public void OnBack()
    {
        // When the matching view is shown and in its back state, the prompt uses GlobalBox;
        // otherwise it uses a MessageBox under this view. The delegate type decides which IfBack
        // overload is bound.
        if (NCombatMatchingView.Instance!=null&& NCombatMatchingView.Instance.IsShow&& NCombatMatchingView.Instance.isBack)
        {
            GlobalBox.onBoxResultDele k = new GlobalBox.onBoxResultDele(IfBack);
            // Offline with _currRound below 11 (at most 10 moves so far), the prompt offers a draw
            // and exit; from round 11 on it warns that leaving counts as a loss.
            if (offLine && RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound < 11)
            { 
                GlobalBox.OnShowGameUI("对局未超过10手，是否同意和棋并退出？", k, GlobalBox.EnumBoxType.OKCancel, "[0d4b2a]");
            }
            else
                GlobalBox.OnShowGameUI("您正在对弈中，离开将被判负，确定离开吗？", k, GlobalBox.EnumBoxType.OKCancel, "[0d4b2a]");
        }
        else
        {
            BaseBox.onBoxResultDele k = new BaseBox.onBoxResultDele(IfBack);
            if (offLine && RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound < 11)
            {
                MessageBox.ShowBox(base.gameObject, "提示", "对局未超过10手，是否同意和棋并退出？", k, BaseBox.EnumBoxType.OKCancelAndNoneClose, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
            }
            else
                MessageBox.ShowBox(base.gameObject, "提示", "您正在对弈中，离开将被判负，确定离开吗？", k, BaseBox.EnumBoxType.OKCancelAndNoneClose, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }

    }
    /// <summary>
    /// GlobalBox callback used by OnBack. OK behaves like the BaseBox overload, and Cancel tears
    /// down both box systems and hides the matching view.
    /// </summary>
    bool IfBack(GlobalBox.EnumButtonClick result)
    {
        if (result == GlobalBox.EnumButtonClick.OK)
        {
            CloseTrendIfOpen();
            IfLessRound();
        }
        else if (result == GlobalBox.EnumButtonClick.Cancel)
        {
            GlobalBox.DestroyLogOut();
            BaseBox.Destroy();
            NCombatMatchingView.Instance.gameObject.SetActive(false);
            // Invoke finds the method by its string name, so renaming CancellBackEnterGame would
            // silently stop the game from restarting 2 seconds later.
            Invoke("CancellBackEnterGame", 2f);
        }

        return true;
    }

    void CancellBackEnterGame()
    {
        OnStartGameEvent();
    }

    /// <summary>
    /// 看下左边自己的信息。
    /// </summary>
    public void viewSelfInfoDlg()
    {
        // The own player is looked up at view seat 0 through the Ex lookup, and its uin is passed
        // to the profile panel as a string.
        PlayerDataVO info = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);

        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(info.playerUin.ToString(), dstEnum.uin);
    }

    public void viewOtherInfoDlg()
    {
        // In AI games the opponent's profile is not opened.
        if (SingletonBase<AppData>.instance.GetAIState())
        {
            return;
        }

        PlayerDataVO info = PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1);

        SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(info.playerUin.ToString(), dstEnum.uin);
    }

    void TrendAnimation()
    {
        // trendShow and clickCount together decide what this does: state (true, 1) activates the
        // trend panel, state (false, 2) deactivates it, and any other state leaves it unchanged.
        if (trendShow && clickCount == 1)
        {
            TrendPanel.active = true;
        }
        if (trendShow == false && clickCount == 2)
        {
            TrendPanel.gameObject.SetActive(false);
        }
    }
    public void TrendAniForClickPlay()
    {
        // The panel opens at once here; clickCount 1 and the click time record that it was opened.
        trendShow = true;
        TrendPanel.gameObject.SetActive(true);
        clickCount = 1;
        ClickTime = Time.time;
    }
    public void TrendAniForClickPlayReverse()
    {
        // The panel is not hidden here; clickCount 2 together with trendShow false lets
        // TrendAnimation hide it.
        trendShow = false;
        clickCount = 2;
        ClickTime = Time.time;
    }
    public void OnTrendFree()
    {
        // The grids are always 19x19, and the rule's real board size is sent separately in
        // boardsize.
        BoardSize boardSize = BoardSize.BS_19;
        BoardCell[,] boardCell = new BoardCell[19, 19];
        StoneColor laststone = StoneColor.SC_NONE;
        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref boardCell, ref laststone);

        char[,] chessPiece = new char[19, 19];
        int i, j;
        for (i = 0; i < 19; i++)
        {
            for (j = 0; j < 19; j++)
            {
                // Each cell is read and written at the same [j, i] index, so the char grid keeps
                // boardCell's layout. Empty or unknown stones become '0', black '1' and white '2'.
                switch (boardCell[j, i].stone)
                {
                    case StoneColor.SC_NONE:
                        chessPiece[j, i] = '0'; break;
                    case StoneColor.SC_BLACK:
                        chessPiece[j, i] = '1'; break;
                    case StoneColor.SC_WHITE:
                        chessPiece[j, i] = '2'; break;
                    default:
                        chessPiece[j, i] = '0'; break;
                }
            }
        }
        JudgeSituation js = new JudgeSituation();
        js.strType = "1";
        js.boardsize = (int)RoomManage.getRoomInstance().gameInfo().rule().boardSize();
        js.cells = chessPiece;
        // Sends the same request as trend() but leaves every panel and button untouched.
        dispatcher.Dispatch(GameViewEvent.JudgeSituation, js);
    }

    public void OnTrend()
    {
        transform.Find("Panel/bnTrend").gameObject.SetActive(false);
        transform.Find("Panel/bnTrendClose").gameObject.SetActive(true);
        // Opening the trend view goes through the position-judging limit check, with PayForLimit
        // as its callback.
        GlobalView.Instance.CheckLimit(LIMIT_TYPE.EM_GAME_POS_JUD, GameView.GameStartTime, PayForLimit);
        MoreButtonStatue(false);
    }
    IEnumerator TrendDelay()
    {
        // Waits 0.2 seconds before running trend().
        yield return new WaitForSeconds(0.2f);
        trend();
    }

    public void CanTrend()
    {
        // A trend request is made only once the game has begun.
        if (GameIsBegin)
        {
            trend();
            TrendAniForClickPlay();
        }
    }
    void trend()
    {
        // ReceiveTrend is cleared before the request, so trendNoneDataTip can tell later whether a
        // result has arrived.
        ReceiveTrend = false;

        TrendCount++;
        transform.Find("plBg/bg_bamboo/Panel").active = true;
        transform.Find("plBg/bg_bamboo/Panel").GetComponent<UIPanel>().alpha = 1;
        TrendBtn.gameObject.SetActive(false);
        TrendBtnClose.gameObject.SetActive(true);

        // Any pending placement and its confirmation are cleared, so the trend overlay is not
        // mixed with an unconfirmed stone.
        PutStoneView.Instance.DestroyLastGameObject();
        PutStoneView.Instance.ResetConfirmState();

        // Both player panels and both confirmation bars are hidden while the trend view covers the
        // board.
        whiteplayer.SetActive(false);
        blackplayer.SetActive(false);

        transform.Find("Panel/bnTrendClose").gameObject.SetActive(true);
        transform.Find("Panel/bnTrend").gameObject.SetActive(false);

        topOtherConfirm.SetActive(false);
        topConfirm.SetActive(false);

        BoardSize boardSize = BoardSize.BS_19;
        BoardCell[,] boardCell = new BoardCell[19, 19];
        StoneColor laststone = StoneColor.SC_NONE;
        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref boardCell, ref laststone);

        char[,] chessPiece = new char[19, 19];
        int i, j;
        for (i = 0; i < 19; i++)
        {
            for (j = 0; j < 19; j++)
            {
                switch (boardCell[j, i].stone)
                {
                    case StoneColor.SC_NONE:
                        chessPiece[j, i] = '0'; break;
                    case StoneColor.SC_BLACK:
                        chessPiece[j, i] = '1'; break;
                    case StoneColor.SC_WHITE:
                        chessPiece[j, i] = '2'; break;
                    default:
                        chessPiece[j, i] = '0'; break;
                }
            }
        }
        JudgeSituation js = new JudgeSituation();
        js.strType = "1";
        js.boardsize = (int)RoomManage.getRoomInstance().gameInfo().rule().boardSize();
        js.cells = chessPiece;
        dispatcher.Dispatch(GameViewEvent.JudgeSituation, js);
    }
    void trendNoneDataTip()
    {
        // This runs only if no trend result has arrived since the last request. It shows a busy
        // tip, clears the judging overlay, hides the trend button, shows the whiteplayer panel
        // again and starts closing the trend panel.
        if (ReceiveTrend == false)
        {
            MessageBox.ShowBoxCopy(base.gameObject, "系统繁忙。", BaseBox.EnumBoxType.Tip, 0, true, 1.5f, null);
            EraseJudgeView();
            theTrendBtn.active = false;
            whiteplayer.SetActive(true);
            thetrendBtnClick();
            TrendAniForClickPlayReverse();
        }
    }

    /// <summary> 跳过本手 </summary>
    public void OnSkipRound()
    {
        // The more-panel is closed and the judging overlay cleared before the confirmation box
        // appears.
        Planel_more.SetActive(false);
        EraseJudgeView();

        BaseBox.onBoxResultDele k = new BaseBox.onBoxResultDele(OnSkipRoundBox);
        MessageBox.ShowBox(base.gameObject, "提示", "确定放弃一手棋？", k, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);


    }
    bool OnSkipRoundBox(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            // SkipRoundCount is incremented only when the player confirms, just before the pass is
            // dispatched.
            SkipRoundCount++;
            dispatcher.Dispatch(GameViewEvent.SkipRound);
        }
        return true;
    }
    public void OnSkipRoundBoxRsp()
    {
        // Shows a 1.5 s tip that the opponent has passed.
        MessageBox.ShowBoxCopy(base.gameObject, "  对方放弃一手棋。", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
    }
    public void OnRetract()
    {
        Planel_more.SetActive(false);
        // While OffLineState is set, negotiation requests are refused with an OK-only box and
        // nothing is dispatched.
        if (OffLineState)
        {
            MessageBox.ShowBox(base.gameObject, "提示", "对方断线中，无法进行协商。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
            return;
        }
        EraseJudgeView();
        dispatcher.Dispatch(GameViewEvent.Retract);
    }

    public void OnCounter()
    {
        if (OffLineState)
        {
            MessageBox.ShowBox(base.gameObject, "提示", "对方断线中，无法进行协商。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
            MoreButtonStatue(false);
            return;
        }

        // In AI games the count request is capped: at counts 0 to 99 aiHeQiClickCount is
        // incremented and the request goes ahead, and from 100 on a tip is shown instead. This
        // allows at most 100 requests.
        if (SingletonBase<AppData>.instance.GetAIState() == true)
        {
            if (aiHeQiClickCount >= 100)
            {
                MessageBox.ShowBoxCopy(base.gameObject, "请勿重复申请点目", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
                return;
            }
            else
            {
                aiHeQiClickCount++;
            }
        }

        // OnCounterCount counts every count request that passes the checks above.
        OnCounterCount++;
        EraseJudgeView();
        dispatcher.Dispatch(GameViewEvent.Count, new CountParam(1, 1));
        MoreButtonStatue(false);
    }

    public void OnForceCountPiece()
    {
        StoneColor nowColor = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        // A forced count is allowed only on the local player's turn, judged by the main board's
        // current stone.
        if (!PutStoneView.Instance.IsMyTurn(nowColor))
        {
            MessageBox.ShowBoxCopy(base.gameObject, "当前不是你的行棋权", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
            return;
        }
        EraseJudgeView();

        OnForceCountClick();
    }

    public void OnDrawClick()
    {
        Planel_more.SetActive(false);
        EraseJudgeView();
        // Offline with at most 10 moves, the draw goes through the same confirmation as leaving,
        // so OK dispatches GiveUp through IfBack. Otherwise Draw is dispatched at once, with no
        // confirmation.
        if (offLine && RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound < 11)
        {
            BaseBox.onBoxResultDele k = new BaseBox.onBoxResultDele(IfBack);
            if (offLine && RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound < 11)
            {
                MessageBox.ShowBox(base.gameObject, "提示", "对局未超过10手，是否同意和棋并退出？", k, BaseBox.EnumBoxType.OKCancelAndNoneClose, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
            }

        }
        else
            dispatcher.Dispatch(GameViewEvent.Draw);
    }

    void MoreButtonStatue(bool value)
    {
        // Every open or close of the more-panel is logged.
        Log.Info(" MoreButtonStatue: " + value);
        Planel_more.SetActive(value);
    }

    /// <summary>开始认输发送认输请求</summary>
    public void OnGiveUp()
    {
        MoreButtonStatue(false);
        EraseJudgeView();
        BaseBox.onBoxResultDele k = new BaseBox.onBoxResultDele(IfGiveUp);
        // A Common game in room type 2 on a 9x9 board gets a prompt warning that resigning counts
        // toward results; all other games get the plain resign prompt.
        if (CurrentGameType == GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 2 && (sellalia.RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9))
        {
            MessageBox.ShowBox(base.gameObject, "提示", "认输结果将计入成绩，确定认输吗?", k, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
        }
        else
            MessageBox.ShowBox(base.gameObject, "提示", "确定投子认输?", k, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
    }

    bool IfGiveUp(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            // The room name is logged before the resign is sent.
            Log.Info(" OnGiveUp RoomName: " + GameView.RoomName);
            IfLessRound();
        }
        return true;
    }
    /// <summary>
    /// Shared exit path for back, offline early draw and resign: it dispatches GiveUp and then
    /// leaves the voice room.
    /// </summary>
    private void IfLessRound()
    {
        dispatcher.Dispatch(GameViewEvent.GiveUp);
        GCloudVoiceViewQuitRoom();
    }

    void btnCrossFade()
    {
        // Only Common games show the change-player button, Artification and RenJi hide it, and any
        // other type leaves it unchanged.
        if (CurrentGameType == GameRoomType.Common)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(true);
        }
        else if (CurrentGameType == GameRoomType.Artification)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
        else if (CurrentGameType == GameRoomType.RenJi)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
    }

    public void OnDrawViewEnevt()
    {
        btnCrossFade();

        EraseLastViewTag();
        // The combat-type label animates only if it is already active.
        if (combatTypeLabel.active)
        {
            transform.Find("CombatResult/CombatTypeLabel").GetComponent<TweenAlpha>().ResetToBeginning();
            transform.Find("CombatResult/CombatTypeLabel").GetComponent<TweenAlpha>().PlayForward();
        }

        // PlayForward enables the tween and ResetToBeginning then rewinds it, so it runs from its
        // start value.
        zi.GetComponent<TweenAlpha>().PlayForward();
        zi.GetComponent<TweenAlpha>().ResetToBeginning();

        zi1.GetComponent<TweenAlpha>().PlayForward();
        zi1.GetComponent<TweenAlpha>().ResetToBeginning();

        // The first two children of the bamboo background are switched on for the result display.
        transform.Find("plBg/bg_bamboo").GetChild(0).active = true;
        transform.Find("plBg/bg_bamboo").GetChild(1).active = true;

        if (Share.active == false)
        {
            Share.active = true;
        }
    }

    public void settingClick()
    {
        SettingView.ShowSetting();
        // Opening settings also drops any pending stone and its confirmation.
        PutStoneView.Instance.DestroyLastGameObject();
        PutStoneView.Instance.ResetConfirmState();
    }

    public void UsersReady(IEvent evt)
    {
        if (evt == null)
            return;
        // evt.data must hold a boxed int, or this cast throws; the id is only logged.
        int id = (int)evt.data;

        Log.Info("user ready id" + id);
        // A seat id of -1 at view seat 1 means nobody is sitting there. The box appears only for
        // an invited player in an Artification room.
        if (SingletonBase<AppData>.instance.InviteInRoom == true && CurrentGameType == GameRoomType.Artification && PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId == -1)
        {
            // kp is built once and reused, and closing the box clears InviteInRoom.
            if (kp == null)
                kp = new BaseBox.onBoxResultDele(x => { SingletonBase<AppData>.instance.InviteInRoom = false; return true; });
            MessageBox.ShowBox(base.gameObject, "提示", "邀请您的好友已离开,叫其他好友来吧!您也可以退出此房间跟其他玩家对局。", kp, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 1, false);
        }
    }

    public void EnterRoomFail(IEvent evt)
    {
        T2UMsgEnterRoomFail rsp = (T2UMsgEnterRoomFail)evt.data;
        // Only result 10606 is handled; other results do nothing here.
        if (rsp.dwResultID == 10606)
        {
            BaseBox.Destroy();
            // iPlayerID is converted as a Unix timestamp and formatted as the date and time shown
            // in the message.
            DateTime dt = Common.UnixToDataTime(rsp.iPlayerID);
            string tStr = dt.ToString("yyyy年MM月dd日HH点mm分");
            // The server text is decoded as UTF-8 up to nResultStrLen bytes. A length below 2 or
            // an empty result falls back to the built-in ban message.
            string str = Encoding.UTF8.GetString(rsp.szResultStr, 0, (int)rsp.nResultStrLen);
            if (str == string.Empty || str == null || rsp.nResultStrLen < 2)
            {
                string strTmp = "由于违规操作，账号被封停。解封时间：" + tStr + "，请规范游戏行为。";
                GlobalBox.OnShowGameUI(strTmp, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
            else
            {
                str = str + " 解封时间：" + tStr;
                GlobalBox.OnShowGameUI(str, EnterRoomFailedRsp, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
        }
    }
    bool OnSitFailureRspBox(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            // OK closes the box, shows a 10 s ring and opens the gold shop; any other button
            // returns through OnReturnButtonClick.
            BaseBox.Destroy();
            MessageBox.ShowRing(base.gameObject, "TimerMum", 10, BaseBox.EnumBoxType.Ring, null);
            ShopView.LoadShop(ShopType.Gold);
        }
        else
        {
            OnReturnButtonClick();
        }

        return true;
    }
}
