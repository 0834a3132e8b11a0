/*
 * Handles the end of a go game and the scoring negotiation on the game screen. OnGameResult takes
 * a result type code, a colour, a point margin and a winner code, and rebuilds the result panel.
 * It hides board controls and closes stray popups, styles the panel for win, loss, draw or an
 * invalid game, and writes the result text. It also starts UpDownAni when this player's stored dan
 * change is nonzero. OnCountRsp runs the count-request exchange by message type and subtype, and
 * the counter panel's buttons send CountParam pairs back through GameViewEvent.Count.
 * OnJudgeSituationRsp draws the situation-judgement overlay, and shared fields such as
 * counterStatus, CounBool, isAgreeCounter and the timer fields carry state between these handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using System;
using sellalia;
using RenviNor;
using Apollo;

using Debug = UnityEngine.Debug;

/// <summary>
/// 游戏界面（实际棋盘逻辑界面）
/// </summary>
public partial class GameView : EventViewSceneBase {

    /// <summary>
    /// 返回对局结果
    /// </summary>
    /// <param name="type"></param>
    /// <param name="color"></param>
    /// <param name="points"></param>
    /// <param name="winner"></param>
    private void OnGameResult(int type, int color, float points, int winner)
    {
        // Board interaction and the playing controls are switched off first, and the leave button
        // is shown. Winner is 1, 2 or 0. Type 8 with winner 0 takes the invalid-game branch below.
        // Type 8 with any other winner skips all four styling branches and only reaches case 8 of
        // the switch.
        ShareBoard.Instance.HidePieceCountLabel();


        SetPieceButtonSwitch(false);
        bottonButtonSwitch(false);
        transform.Find("CombatResult/LeaveButton").gameObject.SetActive(true);
        NCombatMatchingView.DestroyCombatView();

        SetGameEndPlayerInfo();
        SetShareInfo();

        // Clears the count flag that OnCountRsp sets for message types 3 and 4, and marks the
        // session as continuable.
        CounBool = false;
        isContinue = true;

        //AI陪练
        if (SingletonBase<AppData>.instance.GetAIState())
        {
            // AI practice: resets the draw-click counter and hides the review, room-type label and
            // change-player controls, whatever the round count.
            aiHeQiClickCount = 0;
            transform.Find("CombatResult/FuPanButton").gameObject.SetActive(false);
            combatTypeLabel.gameObject.SetActive(false);
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
        else
        {
            // The review button needs at least 11 rounds on the main board. For example, round 10
            // hides it and round 11 shows it.
            if ((int)sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).boardData()._currRound < 11)
            {
                transform.Find("CombatResult/FuPanButton").gameObject.SetActive(false);
            }
            else
            {
                transform.Find("CombatResult/FuPanButton").gameObject.SetActive(true);
            }

            if (CurrentGameType == GameRoomType.Common)
            {
                // Room type 2 shows the room-type label and type 1 hides it. Any other value
                // leaves the label as it already was.
                if (SingletonBase<AppData>.instance.GetRoomType() == 2)
                {
                    combatTypeLabel.gameObject.SetActive(true);
                }
                else if (SingletonBase<AppData>.instance.GetRoomType() == 1)
                {
                    combatTypeLabel.gameObject.SetActive(false);
                }
                transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(true);
            }
            else if ((int)CurrentGameType == (int)GameRoomType.Friend)
            {
                combatTypeLabel.gameObject.SetActive(false);
                transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
            }

            // Runs after the room-type checks, so isRenji hides the change-player button even in a
            // common room where it was just shown.
            if (SingletonBase<AppData>.instance.isRenji)
            {
                transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
            }

        }

        // Removes any of five popup panels instantiated under this view, looked up by their
        // "(Clone)" names. DestroyImmediate takes them out at once, so later Find calls in this
        // frame no longer see them.
        if (transform.FindChild("SystemSeting(Clone)") != null)
        {
            UnityEngine.GameObject.DestroyImmediate(transform.FindChild("SystemSeting(Clone)").gameObject);
        }
        if (transform.FindChild("AboutPanel(Clone)") != null)
        {
            UnityEngine.GameObject.DestroyImmediate(transform.FindChild("AboutPanel(Clone)").gameObject);
        }
        if (transform.FindChild("FeedBackPanel(Clone)") != null)
        {
            UnityEngine.GameObject.DestroyImmediate(transform.FindChild("FeedBackPanel(Clone)").gameObject);
        }
        if (transform.FindChild("HelpPanel(Clone)") != null)
        {
            UnityEngine.GameObject.DestroyImmediate(transform.FindChild("HelpPanel(Clone)").gameObject);
        }
        if (transform.FindChild("UIPersonInfoBox(Clone)") != null)
        {
            UnityEngine.GameObject.DestroyImmediate(transform.FindChild("UIPersonInfoBox(Clone)").gameObject);
        }

        PlayerDataVO data = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
        // Win styling: the result label fades in after a 2.5 s delay, against 1.5 s for a loss.
        // The moneyInfo sprite is swapped, resized to pixel size and moved, and the label outline
        // gets a win colour.
        if (winner == 1 && type != 8)
        {
            bandWLabel.GetComponent<TweenAlpha>().delay = 2.5f;
            OnCombatResultWin();
            // thetrendBtnClick closes the judgement overlay but also reactivates both player
            // panels, which is why the white panel is hidden again on the next line. The black
            // panel stays visible until the cleanup at the end of the method.
            thetrendBtnClick();
            whiteplayer.SetActive(false);
            combatTypeLabel.transform.Find("moneyInfo").GetComponent<UISprite>().spriteName = "shengadd1";
            combatTypeLabel.transform.Find("moneyInfo").GetComponent<UISprite>().MakePixelPerfect();
            combatTypeLabel.transform.Find("moneyInfo").GetChild(0).active = false;
            combatTypeLabel.transform.Find("moneyInfo").localPosition = new Vector3(-114.9f, -104.8f, 0);
            bandWLabel.gameObject.GetComponent<UILabel>().effectColor = new Color(154f / 255f, 53f / 255f, 89f / 255f);

        }
        else if (winner == 2 && type != 8)
        {

            // Loss styling mirrors the win branch, with a shorter fade delay, a different
            // moneyInfo sprite and a different outline colour.
            bandWLabel.GetComponent<TweenAlpha>().delay = 1.5f;
            OnCombatResultLoser();
            thetrendBtnClick();
            whiteplayer.SetActive(false);
            combatTypeLabel.transform.Find("moneyInfo").GetComponent<UISprite>().spriteName = "baiadd1";
            combatTypeLabel.transform.Find("moneyInfo").GetComponent<UISprite>().MakePixelPerfect();
            combatTypeLabel.transform.Find("moneyInfo").GetChild(0).active = false;
            combatTypeLabel.transform.Find("moneyInfo").localPosition = new Vector3(-114.9f, -104.8f, 0);
            bandWLabel.gameObject.GetComponent<UILabel>().effectColor = new Color(130f / 255f, 164f / 255f, 150f / 255f);

        }
        else if (winner == 0 && type != 8)
        {
            // Draw: no money sprite is set, so the room-type label that holds it is hidden, and no
            // fade delay is changed.
            OnCombatResultAnd();
            combatTypeLabel.gameObject.SetActive(false);
            thetrendBtnClick();
            whiteplayer.SetActive(false);
            bandWLabel.gameObject.GetComponent<UILabel>().effectColor = new Color(39f / 255f, 72f / 255f, 100f / 255f);
        }
        else if ((winner == 0) && (type == 8)){
            // Invalid game: clears the running, continue and timer flags, then hides the board. It
            // shows an OK box whose callback leaves through LeaveToDanRemouldScene and returns
            // true.
            this.ResultInvalid = false;
            inGameOver=false;
            isContinue=false;
            startGameTimer=false;
            sellalia.GameRule rule = new sellalia.GameRule();
            int invalidRound = rule._invalidRound;

            /**
             * 弹窗提示玩家对局无效
             * */
            NCombatMatchingView.DestroyCombatView();
            ShareBoard.Instance.SetBoardVisable(false);
            // The round threshold from the new GameRule is put into the message. For example, a
            // value of 20 gives "手数不足20手，本局无效！".
            OnlyOneBox.OnShowGameUI("手数不足" + invalidRound + "手，本局无效！",
                                    (OnlyOneBox.EnumButtonClick clk) =>
                                        {
                                            LeaveToDanRemouldScene();
                                            return true;
                                        },
                                    OnlyOneBox.EnumBoxType.OK,"[3b5851]", true);

            thetrendBtnClick();
            whiteplayer.SetActive(false);

            if (transform.FindChild("SystemSeting(Clone)") != null)
            {
                UnityEngine.GameObject.DestroyImmediate(transform.FindChild("SystemSeting(Clone)").gameObject);
            }
            if (transform.FindChild("AboutPanel(Clone)") != null)
            {
                UnityEngine.GameObject.DestroyImmediate(transform.FindChild("AboutPanel(Clone)").gameObject);
            }
            if (transform.FindChild("FeedBackPanel(Clone)") != null)
            {
                UnityEngine.GameObject.DestroyImmediate(transform.FindChild("FeedBackPanel(Clone)").gameObject);
            }
            if (transform.FindChild("HelpPanel(Clone)") != null)
            {
                UnityEngine.GameObject.DestroyImmediate(transform.FindChild("HelpPanel(Clone)").gameObject);
            }
            if (transform.FindChild("UIPersonInfoBox(Clone)") != null)
            {
                UnityEngine.GameObject.DestroyImmediate(transform.FindChild("UIPersonInfoBox(Clone)").gameObject);
            }
        }

        // gameResult.index picks this player's entry in the win/lose data. A positive nDeltaDan
        // plays the rise animation after 1.5 s, a negative one plays the drop after 1 s, and zero
        // plays nothing. For example, nDeltaDan = -1 runs UpDownAni(false, -1, 1f).
        Log.Info("GameView gameResult.index: " + gameResult.index + " gameResult.nDeltaDan: " + gameResult.playerWinLoseData[gameResult.index].nDeltaDan);
        if (gameResult.playerWinLoseData[gameResult.index].nDeltaDan > 0) {
            StartCoroutine(UpDownAni(true, gameResult.playerWinLoseData[gameResult.index].nDeltaDan, 1.5f));
        }
        else if (gameResult.playerWinLoseData[gameResult.index].nDeltaDan < 0){
            StartCoroutine(UpDownAni(false, gameResult.playerWinLoseData[gameResult.index].nDeltaDan, 1f));
        }

        //判断房间类型切换按钮显示和隐藏 0 好友房， 1练习室， 2 排位赛
        if (SingletonBase<AppData>.instance.m_GameType == 1){
            // Practice room: continue stays available and the draw animation mask is moved to y
            // 923.18.
            ContineBtn.gameObject.SetActive(true);
            combatResultPanle.transform.Find("AndAnimationMask").localPosition = new Vector3(0, 923.18f, -50);
        }
        else if (SingletonBase<AppData>.instance.m_GameType == 2)
        {
            // Ranked room: DanGap hides the continue button. The change-player label switches to
            // the next-game sprite and is resized to its pixel size.
            if (DanGap)
            {
                ContineBtn.gameObject.SetActive(false);
            }
            else
            {
                ContineBtn.gameObject.SetActive(true);
            }
            combatResultPanle.transform.Find("ChnagePlayerBtn/ChnagePlayerButton/Label").GetComponent<UISprite>().spriteName = "xiayijv";
            combatResultPanle.transform.Find("ChnagePlayerBtn/ChnagePlayerButton/Label").GetComponent<UISprite>().MakePixelPerfect();
            combatResultPanle.transform.Find("AndAnimationMask").localPosition = new Vector3(0, 923.18f, -50);
        }
        else{
            // Every other m_GameType value, friend rooms included, keeps continue visible and uses
            // the change-table sprite, and the animation mask is not moved.
            ContineBtn.gameObject.SetActive(true);
            combatResultPanle.transform.Find("ChnagePlayerBtn/ChnagePlayerButton/Label").GetComponent<UISprite>().spriteName = "huanzhuo";
        }

        Log.Info("GameView GameReusult type: " + type);
        // The type code picks the result text, written in NGUI label markup. Types 1 and 6 include
        // the margin; for example, colour 1 with points 3.5 gives "[b]黑 胜  3.5 目[-]". In types 2
        // and 7, colour 1 produces a loss for white, so colour names the winning side. Type 10
        // reads winner instead of colour. Type 8 only resets the scale and result-panel state, and
        // unlisted types leave the label unchanged.
        switch (type)
        {
            case 4:
                if (color == 1)
                {
                    bandWLabel.text = "[b]不分胜负[-]";
                }
                else
                {
                    bandWLabel.text = "[b]不分胜负[-]";
                }
                break;
            case 3:
                if (color == 1)
                {
                    bandWLabel.text = "[b]黑 中 盘 胜[-]";
                }
                else
                {
                    bandWLabel.text = "[b]白 中 盘 胜[-]";
                }
                break;
            case 6:
                // Type 6 also hides the trend button before writing the same margin text as type
                // 1.
                transform.Find("Panel/theTrendBtn").gameObject.SetActive(false);
                if (color == 1)
                {
                    bandWLabel.text = "[b]黑 胜  " + points + " 目[-]";
                }
                else
                {
                    bandWLabel.text = "[b]白 胜  " + points + " 目[-]";
                }
                break;
            case 1:
                if (color == 1)
                {
                    bandWLabel.text = "[b]黑 胜  " + points + " 目[-]";
                }
                else
                {
                    bandWLabel.text = "[b]白 胜  " + points + " 目[-]";
                }
                break;
            case 2:
                if (color == 1)
                {
                    bandWLabel.text = "[b]白 超 时 负[-]";
                }
                else
                {
                    bandWLabel.text = "[b]黑 超 时 负[-]";
                }
                break;
            case 7:
                if (color == 1)
                {
                    bandWLabel.text = "[b]白 掉 线 负[-]";
                }
                else
                {
                    bandWLabel.text = "[b]黑 掉 线 负[-]";
                }
                break;
            case 10:
                if (winner == 1)
                {
                    bandWLabel.text = "[b]对 局 无 效[-]";
                }
                else
                {
                    bandWLabel.text = "[b]失  败[-]";
                }
                break;
            case 8:
                OnScaleState(false);
                OnInintCombatRusultState(false);
                break;
        }
        // Final layout for every result: trend buttons, the judgement panel and both player panels
        // are hidden. Both turn indicators are then cleared, undoing what SetGoColor set during
        // thetrendBtnClick. ShareOnce runs only when a CombatResultPannel instance exists.
        TrendBtn.gameObject.SetActive(false);
        TrendBtnClose.gameObject.SetActive(false);
        transform.Find("plBg/bg_bamboo/Panel").active = false;
        whiteplayer.SetActive(false);
        blackplayer.SetActive(false);
        if (CombatResultPannel.Instance)
        {
            CombatResultPannel.Instance.ShareOnce(null, true);
        }
        this.topOtherConfirm.SetActive(false);
        this.topConfirm.SetActive(false);

    }
    /// <summary>
    /// 复盘结算状态下返回旧布局界面UI
    /// </summary>
    private void LeaveToDanRemouldScene()
    {
        // Leaves the finished game for a lobby scene. The share handler is detached only when the
        // relation service can be obtained. Common rooms load DanRemouldScene, friend rooms load
        // FriendRoomListScene, and other room types load no scene. The invite data is reset to a
        // default struct, the room type is set to Normal, the seat and invite flags are cleared,
        // and the voice room is quit last.
        Log.Info("GameView LeaveToDanRemouldScene");
        IApolloSnsService snsService = IApollo.Instance.GetService(ApolloServiceType.Relation) as IApolloSnsService;
        if (snsService != null)
        {
            snsService.onShareEvent -= FriendGameReadyView.Instance.PlantfromBackEvent;
        }

        dispatcher.Dispatch(GameViewEvent.BackSceneClk);

        if (CurrentGameType == GameRoomType.Common)
        {
            SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
        }
        else if ((int)CurrentGameType == (int)GameRoomType.Friend)
        {
            SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
        }

        MsgCGIInvite msg = default(MsgCGIInvite);
        GlobalView.curDateInfo = msg;
        GlobalView.Instance.roomType = ApolloIntoRoomType.Normal;

        //处理玩家状态
        SingletonBase<AppData>.instance.SetSitDownState(false);
        SingletonBase<AppData>.instance.InviteInRoom = false;

        //离开房间
        GCloudVoiceViewQuitRoom();
    }

    IEnumerator UpDownAni(bool state, int GradeChange, float waitTime)
    {
        // Coroutine started by OnGameResult. The share, continue and change-player buttons lose
        // their colliders for waitTime seconds, so they can't be pressed before the dan change
        // view appears.
        combatResultPanle.transform.Find("ShareBtn/ShareButtn").GetComponent<BoxCollider>().enabled = false;
        combatResultPanle.transform.Find("ContineBtn/ContineButton").GetComponent<BoxCollider>().enabled = false;
        combatResultPanle.transform.Find("ChnagePlayerBtn/ChnagePlayerButton").GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(waitTime);
        UpDownView.ShowUpDownView(state, GradeChange);
       
        // A sound plays only on a rise with sound enabled. Grades 0–17 use sound 12, grades 18–35
        // and 100–117 use sound 11, and any other grade plays nothing. For example, grade 20 calls
        // GetChatSoundName(11, 2).
        if (state && setXml.m_bSoundPlayer)
        {
            if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade >= 0 && PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade <= 17)
            {
                ShareSounds.Instance.PlaySound(SingletonBase<ChatHelper>.instance.GetChatSoundName(12, 2));
            }
            else if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade >= 18 && PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade <= 35)
            {
                ShareSounds.Instance.PlaySound(SingletonBase<ChatHelper>.instance.GetChatSoundName(11, 2));
            }
            else if (PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade >= 100 && PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nGrade <= 117)
            {
                ShareSounds.Instance.PlaySound(SingletonBase<ChatHelper>.instance.GetChatSoundName(11, 2));
            }
        }

        // Re-enables the colliders. The leave button's collider is switched on here too, although
        // it was not switched off at the start.
        combatResultPanle.transform.Find("ShareBtn/ShareButtn").GetComponent<BoxCollider>().enabled = true;
        combatResultPanle.transform.Find("ContineBtn/ContineButton").GetComponent<BoxCollider>().enabled = true;
        combatResultPanle.transform.Find("LeaveButton").GetComponent<BoxCollider>().enabled = true;
        combatResultPanle.transform.Find("ChnagePlayerBtn/ChnagePlayerButton").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// 投子认输-接受
    /// </summary>
    /// <param name="evt">对局认输程返回数据</param>
    public void OnGiveUpClickRsp(IEvent evt)
    {
        // The event data must be a GameResult, or the cast throws. The only state change is
        // marking the session as continuable.
        GameResult result = (GameResult)evt.data;
        Log.Info(" OnGiveUpClickRsp 对方投子认输");
        isContinue = true;
        Log.Info(" OnGiveUpClickRsp end");
    }

    /// <summary>
    /// 形势判断结果
    /// </summary>
    /// <param name="evt"></param>
    public void OnJudgeSituationRsp(IEvent evt)
    {
        // Panel text is filled only while no count result is pending, because counterStatus is set
        // by OnCountRsp. Each side shows points plus captures; for example, fBlackPoints 60.5 with
        // iBlackCapture 3 gives "63.5目" and "提3子".
        CGIJudgeSituation data = (CGIJudgeSituation)evt.data;
        if (!counterStatus)
        {
            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerUp/Mushu").GetComponent<UILabel>().text = (data.fBlackPoints + data.iBlackCapture).ToString() + "目";
            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerUp/Tizi").GetComponent<UILabel>().text = "提" + data.iBlackCapture.ToString() + "子";
            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerUp/white").active = false;

            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerDown/Mushu").GetComponent<UILabel>().text = (data.fWhitePoints + data.iWhiteCapture).ToString() + "目";
            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerDown/Tizi").GetComponent<UILabel>().text = "提" + data.iWhiteCapture.ToString() + "子";
            transform.Find("plBg/bg_bamboo/Panel/theTrend/PlayerDown/black").active = false;

            float t_winner = data.iWinner;
            // Winner 0 or 1 reports black leading and 2 reports white leading. Any other value
            // leaves the previous Info2 text in place.
            if (t_winner == 0 || t_winner == 1)
            {
                transform.Find("plBg/bg_bamboo/Panel/theTrend/Info2_Bg/Info2").GetComponent<UILabel>().text = "黑领先" + data.iWinnerPoint.ToString() + "目";
            }else if (t_winner == 2)
            {
                transform.Find("plBg/bg_bamboo/Panel/theTrend/Info2_Bg/Info2").GetComponent<UILabel>().text = "白领先" + data.iWinnerPoint.ToString() + "目";
            }
            JudgeSituationKomi(data);
        }
        // The overlay is redrawn even while a count is pending. Old points are erased, then each
        // cell of the result grid is read as x by y up to the board size. Character '1' or '2'
        // draws a trend point for that side, and '0' or any other character leaves the cell empty.
        EraseJudgeView();
        for (int x = 0; x < ShareBoard.Instance.GetBoardSize(); x++)
        {
            for (int y = 0; y < ShareBoard.Instance.GetBoardSize(); y++)
            {
                switch (data.result[x, y])
                {
                    case '0':
                        break;
                    case '1':
                        ShareBoard.Instance.ShowTrendPoint(x, y, 1);
                        break;
                    case '2':
                        ShareBoard.Instance.ShowTrendPoint(x, y, 2);
                        break;
                }
            }
        }

        // Marks that a judgement reply has arrived.
        ReceiveTrend = true;
    }
    //获取规则
    private string GetJudgeRule(int handcap)
    {
        // Handicap 0 shows the room's komi divided by 100; for example, a komi of 750 gives
        // "黑贴7.5目". A positive handicap formats the room's own handicap value rather than the
        // argument. A negative one returns an empty string.
        string handcapString = string.Empty;
        if (handcap == 0)
        {
            handcapString = "黑贴" + sellalia.RoomManage.getRoomInstance().gameInfo().rule().komi() / 100f + "目";
        }
        else if (handcap > 0)
        {
            handcapString = UIHelper.GetHandicapString((int)sellalia.RoomManage.getRoomInstance().gameInfo().rule().handicap());
        }
        return handcapString;
    }
    //设置贴目
    private void JudgeSituationKomi(CGIJudgeSituation msg)
    {
        // Writes fKomi as received, with no division by 100, into the Info3 label after a leading
        // space.
        string ha = " 黑贴" + msg.fKomi+"目";
        transform.Find("plBg/bg_bamboo/Panel/theTrend/Info2_Bg/Info3").GetComponent<UILabel>().text = ha;
    }
    /// <summary>
    /// 清除形势判断界面相关图片
    /// </summary>
    public void EraseJudgeView()
    {
        // Single place that clears the judgement overlay. It is used before each redraw, on
        // closing the trend panel and by the count handlers.
        ShareBoard.Instance.HideAllTrendPoint();
    }


    /// <summary>
    /// 形势判断按钮函数-是否关上形势判断按钮
    /// </summary>
    public void CloseTrendIfOpen()
    {
        // Acts only when trendShow is set: the panel is closed, then its opening animation is
        // played in reverse.
        if (trendShow)
        {
            thetrendBtnClick();
            TrendAniForClickPlayReverse();
        }
    }
    public void thetrendBtnClick()
    {
        // Returns the screen to the playing layout. The overlay and trend panel are hidden, both
        // player panels and the open-trend button are shown, the close button is hidden, the turn
        // indicator is refreshed and the more-menu is collapsed.
        EraseJudgeView();
        theTrendBtn.active = false;
        TrendPanel.gameObject.SetActive(false);
        whiteplayer.SetActive(true);
        blackplayer.SetActive(true);

        TrendBtn.gameObject.SetActive(true);
        TrendBtnClose.gameObject.SetActive(false);
        SetGoColor();
        MoreButtonStatue(false);
    }

    private void SetGoColor()
    {
        // The main board's current stone picks which turn indicator is shown: black uses
        // topConfirm and white uses topOtherConfirm. The left or right sprite variant is chosen
        // when that player's stone object is active. Any other stone value leaves both indicators
        // unchanged.
        StoneColor m_player = sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        if (m_player == sellalia.StoneColor.SC_BLACK)
        {
            this.topOtherConfirm.SetActive(false);
            this.topConfirm.SetActive(true);
            if (transform.Find("plBg/black_player/StonePanel/stone_black").gameObject.activeSelf)
            {
                this.topConfirm.gameObject.GetComponent<UISprite>().spriteName = "black_act_left";
            }
            else
            {
                this.topConfirm.gameObject.GetComponent<UISprite>().spriteName = "black_act";
            }
        }
        else if (m_player == sellalia.StoneColor.SC_WHITE)
        {
            this.topOtherConfirm.SetActive(true);
            this.topConfirm.SetActive(false);
            if (transform.Find("plBg/white_player/StonePanel/stone_white").gameObject.activeSelf)
            {
                this.topOtherConfirm.gameObject.GetComponent<UISprite>().spriteName = "white_act_right";
            }
            else
            {
                this.topOtherConfirm.gameObject.GetComponent<UISprite>().spriteName = "white_act";
            }
        }
        // Before the game begins, both indicators are hidden whatever the colour.
        if(!GameIsBegin)
        {
            this.topOtherConfirm.SetActive(false);
            this.topConfirm.SetActive(false);
        }
    }
    private bool OnCountRspBox(BaseBox.EnumButtonClick result)
    {
        // Answer to the opponent's count request: OK sends CountParam(1, 2) and any other button
        // sends (1, 3). These are the subtypes OnCountRsp treats as accept and refuse under type
        // 1.
        if (result == BaseBox.EnumButtonClick.Ok)
        {
            dispatcher.Dispatch(GameViewEvent.Count, new CountParam(1, 2));
        }
        else
        {
            dispatcher.Dispatch(GameViewEvent.Count, new CountParam(1, 3));
        }
        return true;
    }
    private bool OnCountResultRspBox(BaseBox.EnumButtonClick result)
    {
        // Same answer pattern for the count-result stage, using message type 2.
        if (result == BaseBox.EnumButtonClick.Ok)
        {
            dispatcher.Dispatch(GameViewEvent.Count, new CountParam(2, 2));
        }
        else
        {
            dispatcher.Dispatch(GameViewEvent.Count, new CountParam(2, 3));
        }
        return true;
    }
    /// <summary>
    /// 点目相关接口
    /// </summary>
    /// <param name="evt"></param>
    public void OnCountRsp(IEvent evt)
    {
        // A nonzero nResultId shows a busy message and returns before the overlay is erased.
        // Otherwise type 1 is the request stage, type 2 the result stage, type 3 a forced count,
        // and type 4 with subtype 2 the double pass.
        CountRspParam param = (CountRspParam)evt.data;
        Log.Info(" GameView OnCountRsp param.nResultId: " + param.nResultId + ", param.nMsgType: " + param.nMsgType + " param.nMsgSubType: " + param.nMsgSubType + " param.bMySend: " + param.bMySend);
        //先进行错误判断
        if (param.nResultId != 0)
        {
            MessageBox.ShowBox("系统繁忙，请稍后重试");
            return;
        }
        EraseJudgeView();
        Log.Info(" OnCountRsp  run");
        if (param.nMsgType == 1)
        {
            // The sender gets a waiting tip that lasts for the server timeout. The receiver gets
            // an OK/Cancel box wired to OnCountRspBox with the same timeout.
            if (param.nMsgSubType == 1 && param.bMySend == true)
            {
                BaseBox.Destroy();
                MessageBox.ShowBoxCopy(base.gameObject, "等待对方回应点目申请 ", BaseBox.EnumBoxType.Tip, param.iWaitTimeOut,false);
            }
            //接受对方申请点目请求
            else if (param.nMsgSubType == 1 && param.bMySend == false)
            {
                BaseBox.onBoxResultDele del = new BaseBox.onBoxResultDele(OnCountRspBox);
                MessageBox.ShowBox(base.gameObject, "提示", "对方请求点目，是否同意？ ", del, BaseBox.EnumBoxType.OKCancelTwo, param.iWaitTimeOut, BaseBox.OnLabelChooseState.TextLabel, 0, false);
            }
            else if (param.nMsgSubType == 2)
            {
                counterPrefab.SetActive(false);
            }
            else if (param.nMsgSubType == 3 && param.bMySend == false)
            {
                // An opponent's refusal disables the request button and hides the counter panel.
                BaseBox.Destroy();
                MessageBox.ShowBoxCopy(base.gameObject, "对方拒绝点目请求", BaseBox.EnumBoxType.Tip, 0, false);
                RequestCounterBtn.enabled = false;
                counterPrefab.SetActive(false);
            }
        }
        else if(param.nMsgType == 2){
            BaseBox.Destroy();
            if (param.nMsgSubType == 1)//点目结果广播
            {
                string result;
                float black = param.fBlackPoints;
                float white = param.fWhitePoints;
                // The margin is the difference of the two totals. For example, black 70.5 and
                // white 64 give "点目结果：黑胜 6.5目", and equal totals report no winner.
                if (black>white)
                {
                    result = "点目结果：黑胜 " + (black - white)+ "目";
                }
                else if(black<white)
                {
                    result = "点目结果：白胜 " + (white - black)+ "目";
                }
                else
                {
                    result = "点目结果：不分胜负";
                }
                thetrendBtnClick();
                counterPrefab.SetActive(true);
                UILabel textLabel = counterPrefab.transform.Find("Bg/Info_Text").GetComponent<UILabel>();
                textLabel.text = result;
                counterTimerTen = counterPrefab.transform.Find("Bg/AgainBtn/sprite/countNum/ten").GetComponent<UISprite>();
                counterTimerPer = counterPrefab.transform.Find("Bg/AgainBtn/sprite/countNum/per").GetComponent<UISprite>();
                counterTimerTen.enabled = true;
                counterTimerPer.enabled = true;
                // AI practice fixes the countdown at 15 s; otherwise the server timeout is used.
                // The start time is recorded only when the countdown is positive.
                if (SingletonBase<AppData>.instance.GetAIState())
                {
                    totalTime = 15;
                    isTimer = 15;
                }
                else
                {
                    totalTime = param.iWaitTimeOut;
                    isTimer = param.iWaitTimeOut;
                }
                if (isTimer > 0)
                {
                    counterTotalTime = Time.time;
                }
                UIButton fristBtn = counterPrefab.transform.Find("Bg/NoagainBtn").GetComponent<UIButton>();
                UIButton secondBtn = counterPrefab.transform.Find("Bg/AgainBtn").GetComponent<UIButton>();
                // Wires the decline and agree buttons of the counter panel to NoAgainCounter and
                // AgainCounter.
                EventDelegate.Add(fristBtn.onClick, NoAgainCounter);
                EventDelegate.Add(secondBtn.onClick, AgainCounter);

                // Setting counterStatus stops OnJudgeSituationRsp from rewriting the panel text
                // until the result is settled.
                counterStatus = true;
                CounterStatus();
            }
            else if (param.nMsgSubType == 2)
            {
                // Both sides agreed: the agreement flag is set and the counter panel closes.
                isAgreeCounter = true;

                MessageBox.ShowBoxCopy(base.gameObject, "双方同意点目结果。", BaseBox.EnumBoxType.Tip, 0, false);

                counterPrefab.SetActive(false);
            }
            else if (param.nMsgSubType == 3 && param.bMySend == false)
            {
                // The opponent rejected the result, so play goes on. The request button is given a
                // new sprite and disabled, the countdown is reset, and counterStatus is cleared so
                // judgement text updates again.
                RequestCounterBtn.GetComponent<UISprite>().spriteName = "menushendianhui";
                RequestCounterBtn.enabled = false;
                MessageBox.ShowBoxCopy(base.gameObject, "对方不同意点目结果，\n对局继续", BaseBox.EnumBoxType.Tip, 0, false);
                counterPrefab.SetActive(false);
                ResetCounterTime();
                counterStatus = false;

            }
        }
        else if (param.nMsgType == 3)
        {
            // Forced count: the agreement and count flags are set. A 3-second tip tells the
            // requester or the other player that counting is under way.
            isAgreeCounter = true;
            CounBool = true;
            if (param.bMySend == true)
            {
                MessageBox.ShowBoxCopy(base.gameObject, "正在为您点目。 ", BaseBox.EnumBoxType.Tip, 3, false);
            }
            else
            {
                MessageBox.ShowBoxCopy(base.gameObject, "对方申请强制点目，\n正在为您点目。", BaseBox.EnumBoxType.Tip, 3, false);
            }
        }
        else if (param.nMsgType == 4 && param.nMsgSubType == 2)
        {
            // Two consecutive passes end the game by rule, and the same flags are set as for a
            // forced count.
            isAgreeCounter = true;
            CounBool = true;
            MessageBox.ShowBox("双方连续各停一手，按规则对弈结束，系统正在为您判断胜负。");
        }

        Log.Info(" OnCountRsp  end");

    }

    /// <summary>
    /// Decline button: sends (2, 3), the same as cancelling the result box. The counter panel's
    /// timer, visibility, overlay and pending flag are all reset.
    /// </summary>
    private void NoAgainCounter()
    {
        dispatcher.Dispatch(GameViewEvent.Count, new CountParam(2, 3));
        ResetCounterTime();
        counterPrefab.SetActive(false);
        EraseJudgeView();
        counterStatus = false;
    }
    /// <summary>
    /// Agree button: sends (2, 2) and resets the same state as the decline button.
    /// </summary>
    private void AgainCounter()
    {
        dispatcher.Dispatch(GameViewEvent.Count, new CountParam(2, 2));
        ResetCounterTime();
        counterPrefab.SetActive(false);
        EraseJudgeView();
        counterStatus = false;
    }

    /// <summary>
    /// Zeroes the five timer fields. With isTimer at 0, the result-stage check does not record a
    /// start time until a new timeout is assigned.
    /// </summary>
    private void ResetCounterTime()
    {
        D_time = 0;
        oldTime = 0;
        totalTime = 0;
        isTimer = 0;
        counterTotalTime = 0;
    }
}
