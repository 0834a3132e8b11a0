/*
 * Drives the game screen around a match's start, end and restart, and redraws the shared board
 * from the room's main chessboard data. A loss result sets up the result panel and its tweens. The
 * continue, return and leave handlers tear the result UI down again and either reuse the room, sit
 * down again against the AI, or load another scene. Starting runs in two phases through StartGame:
 * the first call, with GameIsBegin false, rebuilds the board and sets GameIsBegin, and a later
 * call syncs both clocks and schedules a board refresh and any AI move. These steps share the
 * flags GameIsBegin, inGameOver, continueEvetState, ResultPanelShow and isContinue, so the order
 * of calls matters.
 */
using UnityEngine;
using System.Collections;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using sellalia;
using System.Collections.Generic;
using System;
using strange.extensions.context.impl;
using TSDKMessage = RenviNor;
using System.Xml.Serialization;


/// <summary>
/// Desc:对局界面View  
/// </summary>
public partial class GameView : EventViewSceneBase
{
    /// <summary>
    /// Shows the result panel for a loss, with this player's marker on loser and the opponent's on
    /// win. If a previous view tag exists, it is erased first. Then either the trend view is
    /// toggled through thetrendBtnClick, or, when isAgreeCounter is set, that flag is cleared and
    /// the trend button and bamboo panel are hidden instead.
    /// </summary>
    public void OnCombatResultLoser()
    {  
		if (LastViewTag != null) {
			EraseLastViewTag ();
			if (!isAgreeCounter) {
				thetrendBtnClick ();
			} else {
				isAgreeCounter = false;
				transform.Find ("Panel/theTrendBtn").active = false;
				transform.Find ("plBg/bg_bamboo/Panel").active = false;
			}

		}
        // Cleared here and set again only by OnStartGameEvent; StartGame reads it to decide
        // whether to schedule RefBoard.
        startGameTimer = false;
        transform.Find("CombatResult/SharePanel/selfInfo_Sprite/win").active = false;
        transform.Find("CombatResult/SharePanel/selfInfo_Sprite/loser").active = true;
        transform.Find("CombatResult/SharePanel/otherInfo_Sprite/win").active = true;
        transform.Find("CombatResult/SharePanel/otherInfo_Sprite/loser").active = false;
        // Removes the last-move marker before the result panel covers the board.
        PutStoneView.Instance.DestroyLastGameObject();
        OnInintCombatResultState();
        combateResultAndAnimator.SetActive(false);
        combatResultWinAnimation.SetActive(false);
        combatResultLoserAnimator.transform.parent.gameObject.SetActive(true);
        // Each tween is reset before PlayForward so that a second loss replays the animation from
        // the start instead of staying at the end state of the previous one.
        combatResultLoserAnimator.transform.Find("quanquan").GetComponent<TweenRotation>().ResetToBeginning();
        combatResultLoserAnimator.transform.Find("Lieftheye").GetComponent<TweenAlpha>().ResetToBeginning();
        combatResultLoserAnimator.transform.Find("Rightheye").GetComponent<TweenAlpha>().ResetToBeginning();
        combatResultLoserAnimator.transform.Find("quanquan").GetComponent<TweenRotation>().PlayForward();
        combatResultLoserAnimator.transform.Find("Lieftheye").GetComponent<TweenAlpha>().PlayForward();
        combatResultLoserAnimator.transform.Find("Rightheye").GetComponent<TweenAlpha>().PlayForward();
        combatResultWinAnimation.SetActive(false);
        combatResultLoserAnimator.SetActive(true);
        ContineBtn.gameObject.SetActive(true);

        bandWLabel.gameObject.SetActive(true);
        // Zero delays make the result labels fade in at once when the panel opens.
        bandWLabel.GetComponent<TweenAlpha>().delay = 0f;
        combatTypeLabel.GetComponent<TweenAlpha>().delay = 0f;
        combatTypeLabel.GetComponent<TweenAlpha>().ResetToBeginning();
        combatTypeLabel.GetComponent<TweenAlpha>().PlayForward();
        bandWLabel.transform.GetComponent<TweenAlpha>().ResetToBeginning();
        bandWLabel.transform.GetComponent<TweenAlpha>().PlayForward();
        StartCoroutine(DelayTimer(0.35f));
        // Each of the three board sizes 19, 13 and 9 clears the label text; any other size leaves
        // the previous text in place.
        if (AppData.instance.m_SelectBoardSize == 19)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (AppData.instance.m_SelectBoardSize == 13)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        else if (AppData.instance.m_SelectBoardSize == 9)
        {
            combatTypeLabel.transform.GetComponent<UILabel>().text = string.Empty;
        }
        topOtherConfirm.SetActive(false);
        topConfirm.SetActive(false);
        // Only Common rooms show the change-player button and Friend rooms hide it; any other room
        // type leaves it as it was.
        if (CurrentGameType == GameRoomType.Common)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(true);
        }
        else if (CurrentGameType == GameRoomType.Friend)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }

        // Runs after the room-type check, so in an AI game the button ends up hidden even in a
        // Common room.
        if(AppData.instance.isRenji)
        {
            transform.Find("CombatResult/ChnagePlayerBtn").gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Turns on the result panel and then calls OnInintCombatRusultState(false) and
    /// OnScaleState(true); OnStartGameEvent later calls those two with the opposite values.
    /// </summary>
    void OnInintCombatResultState()
    {

        combatResultPanle.SetActive(true);
        OnInintCombatRusultState(false);
        OnScaleState(true);

    }

    /// <summary>
    /// Walks each cell under the board root and removes its stone objects. For a cell with two or
    /// more children, the second child is destroyed and then the first, so a cell with three
    /// children keeps its third. DestroyImmediate removes them within this frame, and because only
    /// grandchildren go, the board's own childCount and the loop index stay valid.
    /// </summary>
    public void OnClearPieces()
    {
        Transform childTrasnfrom = this.transform.Find("plBg/ParentRoot/Board").transform;
        for (int i = 0; i < childTrasnfrom.childCount; i++)
        {
            GameObject _object = childTrasnfrom.GetChild(i).gameObject;
            if (_object.transform.childCount != 0)
            {
                GameObject _gameObject = _object.transform.GetChild(0).gameObject;
                if (_object.transform.childCount >= 2)
                {
                    DestroyImmediate(_object.transform.GetChild(1).gameObject);
                }
                DestroyImmediate(_gameObject);
                _gameObject = null;
            }
        }
    }

    /// <summary>
    /// Returns the screen from the result state to play. It hides every result panel and animation,
    /// puts the shared board back at position (0, 70, 0) with scale 1, and clears offLine and
    /// inGameOver. OnContinueEvent, AIPlayReturnProcess and StartGame all call it.
    /// </summary>
    public void OnContinueToStartEvent()
    {
        isContinue = true;

        // Sets isContinue before the teardown.
        EraseLastViewTag();
        OnInintCombatRusultState(false);
        OnScaleState(false);
        combatResultPanle.SetActive(false);
        TopPlayer.SetActive(false);
        combatResultWinAnimation.SetActive(false);
        combatResultLoserAnimator.transform.parent.gameObject.SetActive(false);
        combateResultAndAnimator.SetActive(false);
        combatResultWinAnimation.SetActive(false);
        combatResultLoserAnimator.SetActive(false);


        ContineBtn.gameObject.SetActive(false);
        combatTypeLabel.SetActive(false);
        ShareBoard.Instance.SetBoardVisable(false);
        ShareBoard.Instance.SetShareBoardPos(new Vector3(0, 70 + 0, 0));
        ShareBoard.Instance.SetShareBoardScale(new Vector3(1f, 1f, 1f));
        topConfirm.SetActive(false);
        offLine = false;
        inGameOver = false;
    }

    /// <summary>
    /// Re-runs Awake to reinitialise the view and then clears the result UI. The next step depends
    /// on userExitState: when it is set, the matching view is reopened and sitting down happens one
    /// second later; otherwise play continues in the same room.
    /// </summary>
    public void OnContinueEvent()
    {
        inGameOver = false;
        isContinue = true;
        Awake();
        OnContinueToStartEvent();
        if (userExitState)
        {
            NCombatMatchingView.ShowCombatView();
            // Invoke finds DelaySitDown by its name string, so renaming that method stops this
            // call without any compile error.
            Invoke("DelaySitDown", 1);
            WaitShowLeaveMsg();
        }
        else
        {
            // Before continuing in the same room: when this is not an AI game and RoomName is
            // empty, the last GCloudRoomName stored in AppData is reused.
            NCombatMatchingView.Instance.ContinueGame();
            ShowFirstStepFlag = true;
            Log.Info("ContinueGame GCloudRoomName: " + RoomName);
            if (!AppData.instance.GetAIState() && RoomName == string.Empty)
            {                   
                RoomName = AppData.instance.GCloudRoomName;
                Log.Info("ContinueGame GCloudRoomName is null , use last GCloudRoomName, GameView.RoomName: " + RoomName);
            }
        }
    }
    void RenjiContinueEvent()
    {

    }
    /// <summary>
    /// Shows the leave tip at once for 1.5 seconds; the overload below shows a given message after
    /// the end of the frame.
    /// </summary>
    void WaitShowLeaveMsg()
    {
       
        MessageBox.ShowBoxCopy(this.gameObject, "对方已离开", BaseBox.EnumBoxType.Tip,0,false,1.5f);
    }

    /// <summary>
    /// As an iterator, this only runs when it is passed to StartCoroutine; calling it directly
    /// shows nothing.
    /// </summary>
    IEnumerator WaitShowLeaveMsg(String msg)
    {
        yield return new WaitForEndOfFrame();
        MessageBox.ShowBoxCopy(this.gameObject, msg, BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
    }

    /// <summary>
    /// Clears invite and seat state, dispatches BackSceneClk, and then picks where to go by room
    /// type.
    /// </summary>
    public void OnReturnButtonClick()
    {
        Log.Info("GameView OnReturnButtonClick CurrentGameType: "+CurrentGameType);
        ResultPanelShow = false;

        TSDKMessage.MsgCGIInvite msinviteTemp = new TSDKMessage.MsgCGIInvite();
        GlobalView.curDateInfo = msinviteTemp;

        AppData.instance.SetSitDownState(false);
        AppData.instance.InviteInRoom = false;

        dispatcher.Dispatch(GameViewEvent.BackSceneClk);
        // A Friend room loads the friend room list, and a Common room loads DanRemouldScene. In an
        // AI game in a Common room, no scene is loaded: only reconnect state 2 or 3 leads to
        // AIPlayReturnProcess, and any other state does nothing more. Other room types only reset
        // the flags below.
        if (CurrentGameType == GameRoomType.Friend)
        {
            SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
        }
        else if (CurrentGameType == GameRoomType.Common)
        {
            if (AppData.instance.GetAIState())
            {
                if (AppData.instance.GetReconnectState() == 2 || AppData.instance.GetReconnectState() == 3)
                {
                    AIPlayReturnProcess();
                }
            }
            else
            {
                SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
            }
        }
        // Set on every path, after any scene load.
        isRoomeBack = true;
        GlobalView.Instance.roomType = ApolloIntoRoomType.Normal;
    }

    //ai
    void AIPlayReturnProcess()
    {
        ResultPanelShow = false;

        EraseJudgeView();
        OnContinueToStartEvent();
        Awake();
        ShareBoard.Instance.SetBoardVisable(false);
        ShareBoard.Instance.SetShareBoardPos(new Vector3(0, 70 + 0, 0));
        ShareBoard.Instance.SetShareBoardScale(new Vector3(1f, 1f, 1f));
        dispatcher.Dispatch(GameViewEvent.SitDownClk);
        transform.Find("CombatResult/GameObject").GetComponent<Animator>().enabled = false;
        topOtherConfirm.SetActive(false);
        transform.Find("plBg/chat").gameObject.SetActive(false);
    }

    /// <summary>
    /// Does the same seat, invite and room-type reset as OnReturnButtonClick and dispatches
    /// BackSceneClk, but loads no scene.
    /// </summary>
    public void OnLeaveRoomToFuPan()
    {
        ResultPanelShow = false;
        TSDKMessage.MsgCGIInvite msinviteTemp = new TSDKMessage.MsgCGIInvite();
        GlobalView.curDateInfo = msinviteTemp;
        AppData.instance.SetSitDownState(false);
        AppData.instance.InviteInRoom = false;
        dispatcher.Dispatch(GameViewEvent.BackSceneClk);
        isRoomeBack = true;
        GlobalView.Instance.roomType = ApolloIntoRoomType.Normal;
    }

    public void OnContinueButton()
    {
        // StartGame reads this in AI games: while it is true, the restart goes straight to
        // OnStartGameEvent instead of NCombatMatchingView.QuickStartGame, and StartGame then
        // clears it.
        continueEvetState = true;
        if (AppData.instance.GetAIState())
        {
            // An AI game restarts by asking for a new AI server init with the stored init data, so
            // the result UI is not torn down here. Other games continue in place.
            dispatcher.Dispatch(GameViewEvent.AIServerInit, AppData.instance.GetAIServerInitTemp());
        }
        else
        {
            OnContinueEvent();
            EraseJudgeView();
            transform.Find("CombatResult/GameObject").GetComponent<Animator>().enabled = false;
            ShareBoard.Instance.SetShareBoardPos(new Vector3(0, 70 + 0, 0));
            ShareBoard.Instance.SetShareBoardScale(new Vector3(1f, 1f, 1f));
        }
    }




    /// <summary>
    /// Sets up the view for a game that has just begun. It resets the countdown trackers to -1,
    /// marks the status as started, and shows the black player's grade label except when m_GameType
    /// is 1. It then sets the title by room and, if the room is not locked, shows a turn tip that
    /// fades out later.
    /// </summary>
    public void OnStartGameEvent()
    {

        g_LastCountTimeLeft = -1;
        g_dumiaocount = -1;
        g_GameStatus = GameStatus.GameIsStart;
        if (AppData.instance.m_GameType == 1)
        {
            blackplayer.transform.FindChild("lbGrade").active = false;
        }
        else
        {
            blackplayer.transform.FindChild("lbGrade").active = true;
            blackplayer.transform.FindChild("lbGrade").GetComponent<UILabel>().text = UIHelper.GetGradeString (PlayerDataMgr.GetInstance ().GetPlayerByViewSeatEx (0).nGrade);

        }
        OnInitUserInfo();
        // Reconnect state 2 is one of the two values OnReturnButtonClick checks before
        // AIPlayReturnProcess.
        AppData.instance.SetReconnectState(2);
        ResultInvalid = true;
        startGameTimer = true;
        trendShow = false;
        RoomManage.getRoomInstance().gameInfo().ActiveTime();
        if (CurrentGameType == GameRoomType.Common)
        {
            if (AppData.instance.GetAIState())
            {
                transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "人机对弈";

            }
            else
            {
                // The title is chosen in order: room type 2 with a promotion game, then room type
                // 2 with a friendly game, then m_GameType 1. If none of these match, the title
                // text is left as it was.
                GameType _gameType = RoomManage.getRoomInstance().gameInfo().rule()._gameType;
                if (AppData.instance.GetRoomType() == 2 && _gameType == GameType.GT_PROMOTION)
                {
                    transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "升降级";
                }
                else if (AppData.instance.GetRoomType() == 2 && _gameType == GameType.GT_FRIENDLY)
                {
                    transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "友谊对局";
                }
                else if (AppData.instance.m_GameType == 1)
                {
                    transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "休闲练习";
                }
            }
        }
        else if (CurrentGameType == GameRoomType.Friend)
        {
            transform.Find("plBg/top/Title").GetComponent<UILabel>().text = "好友对局";
        }
        // Hides the first two children of the bamboo background.
        transform.Find("plBg/bg_bamboo").GetChild(0).active = false;
        transform.Find("plBg/bg_bamboo").GetChild(1).active = false;
        OnScaleState(false);
        SetBoardPosByZuobiaoLine(setXml.m_AxisPlayerState);
        combatResultPanle.SetActive(false);
        OnInintCombatRusultState(true);
        top.GetComponent<UISprite>().color = new Color(255, 255, 255, 1);
        if (Planel_more.activeSelf)
        {
            Planel_more.SetActive(false);
        }
        InitGame();
        // The turn tip is only set up when GetRoomLockedState returns 0.
        if (AppData.instance.GetRoomLockedState() == 0)
        {
            transform.Find("Panel/powerTip").localPosition = new Vector3(0, 110, 0);
            // m_ChessBoardStyle picks between two sprite sets; the second set uses the same names
            // with a "2" suffix. Inside each set, the child sprite is chosen from two checks:
            // whether the black player's white-stone marker is active, and IsMyTurn. That gives
            // four names per set. MakePixelPerfect then resizes the widget to the chosen sprite.
            if (setXml.m_ChessBoardStyle)
            {
                transform.Find("Panel/powerTip").gameObject.SetActive(true);
                transform.Find("Panel/powerTip").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "SZDBG";
                if (blackplayer.transform.Find("StonePanel/stone_white").gameObject.activeSelf)
                {
                    if (IsMyTurn())
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zbxx";
                    }
                    else
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zbhx";
                    }
                }
                else
                {
                    if (IsMyTurn())
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zhxx";
                    }
                    else
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zhhx";
                    }
                }
                transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            }
            else
            {
                transform.Find("Panel/powerTip").gameObject.SetActive(true);
                transform.Find("Panel/powerTip").GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                transform.Find("Panel/powerTip").GetComponent<UISprite>().spriteName = "MZDBG";
                if (blackplayer.transform.Find("StonePanel/stone_white").gameObject.activeSelf)
                {
                    if (IsMyTurn())
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zbxx2";
                    }
                    else
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zbhx2";
                    }
                }
                else
                {
                    if (IsMyTurn())
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zhxx2";
                    }
                    else
                    {
                        transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().spriteName = "zhhx2";
                    }
                }


                transform.Find("Panel/powerTip").GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
            }
            // powerTipDelay reverses the tip's alpha tween. It is scheduled at once for AI level 0
            // and after two seconds in every other case.
            if (AppData.instance.GetAIState())
            {
                if (NCombatMatchingView.AILevel == 0)
                {
                    Invoke("powerTipDelay", 0);
                }
                else
                {
                    Invoke("powerTipDelay", 2);
                }
            }
            else
                Invoke("powerTipDelay", 2);

            // Common rooms of type 2 on a 9, 13 or 19 board, and AI games in Common rooms, hide
            // the tip right after it is set up; the fade scheduled above still fires. Because of
            // the else-if, the room-type-2 check is tested first.
            if (CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2)
            {
                if (RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_13 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_19)
                {
                    transform.Find("Panel/powerTip").gameObject.SetActive(false);
                }
            }
            else if (CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetAIState())
            {
                transform.Find("Panel/powerTip").gameObject.SetActive(false);
            }


        }
    }
    void SetBoardPosByZuobiaoLine(bool value)
    {
        if (value)
        {

        }
        else
        {

        }
    }
    void powerTipDelay()
    {
        transform.Find("Panel/powerTip").GetComponent<TweenAlpha>().PlayReverse();
    }

    /// <summary>
    /// True when the main board's side to move equals this player's stone color in the room's game
    /// info.
    /// </summary>
    bool IsMyTurn()
    {
        if (RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).GetBoardData().GetCurrStone() == RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()))
        {
            return true;
        }

        return false;
    }

    StoneColor GetMyColor()
    {
        return RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
    }

    /// <summary>
    /// Outside AI games, the 9/13-line info is hidden and the start waits 0.5 seconds. AI games
    /// start at once.
    /// </summary>
    public void OnQuicklyGameRsp()
    {
        Log.Info("GameView GameIsBegin: " + GameIsBegin);
        if (!AppData.instance.GetAIState())
        {
            NCombatMatchingView.Instance.Hide9luOr13luInfo();
            Invoke("QuickStartGame", 0.5f);
        }
        else
        {
            QuickStartGame();
        }
    }

    /// <summary>
    /// Passing null is fine because StartGame never reads its event argument.
    /// </summary>
    void QuickStartGame()
    {
        StartGame(null);
    }

    /// <summary>
    /// Lays out the bottom action buttons. When the call-GM button is shown, it sits at x 234 and
    /// the others move left to make room: force-count from 224 to 77, stop from 65 to -45, regret
    /// from -83 to -156, and draw from -238 to -255.
    /// </summary>
    void showCallGMButton(bool value)
    {
        if (value)
        {
            CallWebMasterBtn.gameObject.SetActive(true);
            CallWebMasterBtn.gameObject.transform.localPosition = new Vector3(234, 0, 0);
            forceCountPointBtn.transform.localPosition = new Vector3(77, 0, 0);
            StopOneBtn.gameObject.transform.localPosition = new Vector3(-45, 0, 0);
            RegretBtn.transform.localPosition = new Vector3(-156, 0, 0);
            RequestDrawBtn.transform.localPosition = new Vector3(-255, 0, 0);
        }
        else
        {
            CallWebMasterBtn.gameObject.SetActive(false);
            forceCountPointBtn.transform.localPosition = new Vector3(224, 0, 0);
            StopOneBtn.gameObject.transform.localPosition = new Vector3(65, 0, 0);
            RegretBtn.transform.localPosition = new Vector3(-83, 0, 0);
            RequestDrawBtn.transform.localPosition = new Vector3(-238, 0, 0);
        }
    }

    /// <summary>
    /// Runs in two phases depending on GameIsBegin. The first call resets and redraws the shared
    /// board for the selected size and then sets GameIsBegin in each branch that starts a match.
    /// The next call syncs the side sign and both players' clocks from the room's game info, and
    /// schedules a RefBoard and, in AI games, an AI move.
    /// </summary>
    public void StartGame(IEvent evt)
    {
        Log.Info("GameView StartGame GameIsBegin: " + GameIsBegin);
        hideH5Share();
        if (GameIsBegin)
        {
            SetSideSign(GetLeftRightStatus());
            OnOffLineState(true);
            // Seat 1 gets black's remaining time, countdown count and countdown left, and seat 2
            // gets white's. Both use the rule's countdown time.
            SetGameTime(1, RoomManage.getRoomInstance().gameInfo()._blackTimeLeft, RoomManage.getRoomInstance().gameInfo()._blackCountdownCount, RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
            SetGameTime(2, RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft, RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount, RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft, RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
            Log.Info("GameView startGameTimer: " + startGameTimer);
            if (startGameTimer)
            {
                Log.Info("GameView RefreshBoard after 2s");
                Invoke("RefBoard", 2);
            }
            // In an AI game, the AI move is requested after 3.5 seconds when this player is black
            // with a handicap of 2 or more, or white with a handicap under 2. These are the cases
            // where the opponent plays first under Go handicap rules. The && pairs bind before the
            // ||.
            if (RoomManage.getRoomInstance().gameInfo().rule().gameType() == GameType.GT_AI)
            {
                if (RoomManage.getRoomInstance().gameInfo().rule().handicap() >= 2 && RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == (long)PlayerDataMgr.GetInstance().GetSelfPlayerUin() ||
                    RoomManage.getRoomInstance().gameInfo().rule().handicap() < 2 && RoomManage.getRoomInstance().gameInfo().whitePlayer().id() == (long)PlayerDataMgr.GetInstance().GetSelfPlayerUin())
                {
                    Invoke("ReqAiMove", 3.5f);
                }
            }
        }
        else
        {
            Debug.LogWarning("ResultPanelShow==" + ResultPanelShow + "GameIsBegin==" + GameIsBegin);
            // If the result panel is still showing from the last game, it is torn down before the
            // new board is drawn.
            if (ResultPanelShow && !GameIsBegin)
            {
                inGameOver = false;
                OnContinueToStartEvent();
                EraseJudgeView();
                transform.Find("CombatResult/GameObject").GetComponent<Animator>().enabled = false;
            }
            if (AppData.instance.GetAIState())
            {
                BaseBox.Destroy();
            }
            if(NCombatMatchingView.Instance!=null)
            NCombatMatchingView.Instance.Rule_9luORule_13lu.SetActive(false);

            Log.Info(" GameView.CurrentGameType: " + CurrentGameType + " roomtype: "+AppData.instance.GetRoomType());
            // Rebuilds the shared board for AppData's selected size and shows or hides coordinates
            // according to the axis setting. Colliders and the background are drawn after the size
            // is set.
            ShareBoard.Instance.ResetBoard();
            ShareBoard.Instance.SetBoardSize(AppData.instance.m_SelectBoardSize);
            ShareBoard.Instance.SetBoardVisable(true);
            if (setXml.m_AxisPlayerState)
            {
                ShareBoard.Instance.ShowCoordinateNum();
            }
            else
            {
                ShareBoard.Instance.HideCoordinateNum();
            }
            ShareBoard.Instance.DrawAllBoardColloder();
            ShareBoard.Instance.DrawBoardBG();
            // Each branch sets reconnect state 2, clears inGameOver, sets GameIsBegin, sets the
            // round field to -1 and allows skipping. In a Common room of type 2 whose board is not
            // 9, 13 or 19, nothing is set, so GameIsBegin stays false.
            if (CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetRoomType() == 2)
            {
                if (RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_9 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_13 || RoomManage.getRoomInstance().gameInfo().rule()._boardSize == BoardSize.BS_19)
                {
                    AppData.instance.SetReconnectState(2);
                    inGameOver = false;
                    GameIsBegin = true;
                    iRound = -1;
                    continueEvetState = false;
                    canSkip = true;
                    NCombatMatchingView.Instance.QuickStartGame();
                }
            }
            else if (CurrentGameType == GameView.GameRoomType.Common && AppData.instance.GetAIState())
            {
                AppData.instance.SetReconnectState(2);
                inGameOver = false;
                GameIsBegin = true;
                iRound = -1;
                // A restart from OnContinueButton goes straight to OnStartGameEvent; otherwise the
                // matching view starts the quick game.
                if (continueEvetState)
                {
                    OnStartGameEvent();
                }else
                {
                    NCombatMatchingView.Instance.QuickStartGame();
                }
                continueEvetState = false;
                canSkip = true;
            }
            else
            {
                // In every other room, the matching view's StartGame is called before the flags
                // are set.
                NCombatMatchingView.Instance.StartGame();
                AppData.instance.SetReconnectState(2);
                inGameOver = false;
                GameIsBegin = true;
                iRound = -1;
                continueEvetState = false;
                canSkip = true;
            }
        }
        // Cleared on both the begin and the not-yet-begun path.
        IsNegotiate = false;
        Log.Info("GameView  StartGame end!");
    }

    public void RefreshMenuStatus()
    {
        ShowMenuState();
    }
	/// <summary>
	/// Schedules RefBoard by name after the given whole number of seconds, four by default.
	/// </summary>
	public void DelayRefreshBoard(int second = 4){
		Log.Info(" GameView DelayRefreshBoard waitSecond: "+second);
		Invoke("RefBoard",second);
	}
    /// <summary>
    /// Redraws the screen after a move reported by the room. Nothing happens until GameIsBegin is
    /// set. Turn, captures, round and menu are always updated, but the board itself is only copied
    /// from the main chessboard when the move did not come from this player.
    /// </summary>
    public void RemoteRefBoard(PutStone putstone)
    {
        Log.Warning("GameView RemoteRefBoard start");
        
        if (!GameIsBegin)
            return;
        Log.Info("RemoteRefBoard bRefreshType: " + putstone.bRefreshType);
        StoneColor currStone = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        SetPlayerTurn((int)currStone);
        // Once the game has ended, both confirm bars are hidden instead of the side-to-move color
        // being updated.
        if (g_GameStatus == GameStatus.GameIsEnd)
        {
            topOtherConfirm.SetActive(false);
            topConfirm.SetActive(false);
        }
        else
        {
            SetGoColor();
        }
        showGameAte();
        ShowRound();
        ShowMenuState();
        if (putstone.bRefreshType == PutStoneViewType.SELF_REMOTE)//自己落子时因为已经落子棋盘已经更新了，所以不需要更新了
        {
            Log.Info("RemoteRefBoard bRefreshType is SELF_REMOTE  canPutStone");
            return;
        }

        // The 19x19 buffer fits the largest board; GetData fills it through ref and may change
        // boardSize to the real size.
        BoardSize boardSize = BoardSize.BS_19;
        BoardCell[,] board = new BoardCell[19, 19];
        //再找到棋盘的大小给提出来
        StoneColor currentStoneColor = StoneColor.SC_NONE;
        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref board, ref currentStoneColor);
        // This local shadows the iRound field, so the round read here does not change the -1 that
        // StartGame stores in the field.
        int iRound = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound;

        List<SetPiece> takenSetPieces = new List<SetPiece>();

        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetTakenData(ref takenSetPieces);
        ShareBoard.Instance.SetPieceSoundEffectState(setXml.m_bSoundPlayer);
        // Piece sound follows the player's sound setting, and move numbers follow the hand-number
        // settings counted from the board op status start round. The capture sound gets the number
        // of taken pieces, so a move that captures three stones passes 3.
        ShareBoard.Instance.RefreshBoard(board, boardSize, false, RoomManage.getRoomInstance().GetBoardOpStatus()._startRound, iRound, setXml.m_HandleNumberPlayer, setXml.m_PlayerNumber);
        ShareBoard.Instance.PlayEatPieceSoundEffect((uint)takenSetPieces.Count);

        // If the trend view is open when the board changes, it is closed and both player panels
        // and the trend button are restored.
        if (trendShow)
        {
            EraseJudgeView();
            TrendPanel.gameObject.SetActive(false);
            theTrendBtn.active = false;
            whiteplayer.SetActive(true);
            blackplayer.SetActive(true);
            transform.Find("Panel/bnTrendClose").gameObject.SetActive(false);
            transform.Find("Panel/bnTrend").gameObject.SetActive(false);
            TrendBtn.gameObject.SetActive(true);
            TrendBtnClose.gameObject.SetActive(false);
            trendShow = false;
            Log.Info("RemoteRefBoard  trendShow end.");
        }
        Log.Info("RemoteRefBoard end");
    }

    //对局结果刷新棋盘
   public void GameResultRefreshBoard()
    {
        BoardSize boardSize = BoardSize.BS_19;
        BoardCell[,] board = new BoardCell[19, 19];
        //再找到棋盘的大小给提出来
        StoneColor currentStoneColor = StoneColor.SC_NONE;
        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetData(ref boardSize, ref board, ref currentStoneColor);
        int iRound = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound;

        List<SetPiece> takenSetPieces = new List<SetPiece>();

        RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().GetTakenData(ref takenSetPieces);
        ShareBoard.Instance.SetPieceSoundEffectState(false);
        ShareBoard.Instance.RefreshBoard(board, boardSize, false, RoomManage.getRoomInstance().GetBoardOpStatus()._startRound, iRound, setXml.m_HandleNumberPlayer, setXml.m_PlayerNumber);
        ShareBoard.Instance.PlayEatPieceSoundEffect((uint)takenSetPieces.Count);
    }

}
