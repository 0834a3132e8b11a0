/*
 * Drives part of the in-game Go screen: the captured-stone labels, which menu buttons are usable,
 * the disconnect and reconnect flow for both the local player and the opponent, and the preset,
 * emote and typed chat bubbles. MainsvrReconnetCheck routes a reconnect result code to the start,
 * success, failure, game-over and pre-game handlers, and these share the offLine, SelfOffLine,
 * GameIsBegin and lock-state values. Offline countdowns take a server-supplied seconds-left value,
 * stamp it with DateTime.Now, and later subtract the elapsed wall time. Chat clicks build a
 * ChatReqData with nType 1 (typed), 2 (emote) or 3 (preset) and dispatch
 * GameViewEvent.ChatFaceClick; the server echo comes back through OnChatRspShow, which lays out
 * the bubble and appends a line to stringCahce.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System;
using strange.extensions.dispatcher.eventdispatcher.api;
using sellalia;
using ZalnoMex;

public partial class GameView : EventViewSceneBase
{
	/// <summary>
	/// Reads the main board's taken counts and writes them into each side's label in the form
	/// "提N子"; for example blackTaken 3 gives "提3子". A colour whose side object is null is skipped.
	/// </summary>
	public void showGameAte()
	{
		string blackA;
		int blackTaken = (sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData().blackTaken());
		blackA = blackTaken.ToString();
		if (null != GetSideObjectByColor((int)StoneColor.SC_BLACK))
			GetSideObjectByColor((int)StoneColor.SC_BLACK).transform.Find("bg_bn/lbMuBg/lbMu").GetComponent<UILabel>().text = ("提" + blackA + "子"); 
		string WhiteA = (sellalia.RoomManage.getRoomInstance().GetChessData (ChessboardType.CT_MAIN).boardData().whiteTaken()).ToString();
		if (null != GetSideObjectByColor((int)StoneColor.SC_WHITE))
			GetSideObjectByColor((int)StoneColor.SC_WHITE).transform.Find("bg_bn/lbMuBg/lbMu").GetComponent<UILabel>().text = ("提" + WhiteA + "子");
	}
	/// <summary>
	/// Recomputes the enabled flag and sprite of each menu button from room rules and turn state.
	/// The offline override at the end runs after both turn branches, so it takes precedence over
	/// them.
	/// </summary>
	public void ShowMenuState()
	{
		// Only 19x19 boards show the call-GM button; every other board size hides it.
		if (sellalia.RoomManage.getRoomInstance().gameInfo().rule()._boardSize==sellalia.BoardSize.BS_19) {
			showCallGMButton (true);
		} else {
			showCallGMButton(false);
		}
		StoneColor scurPlay = sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
		
		// When it is not the local player's turn, count, draw, pass and regret are all turned off;
		// CallWebMasterBtn is not touched in this branch and keeps whatever state it already had.
		if (!PutStoneView.Instance.IsMyTurn(scurPlay))
		{
            RequestCounterBtn.enabled = false;
            RequestDrawBtn.enabled = false;
            StopOneBtn.enabled = false;
            RequestCounterBtn.GetComponent<UISprite>().spriteName = "menushendianhui";
            RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhehui";
            StopOneBtn.GetComponent<UISprite>().spriteName = "menutingshouhui";
            RegretBtn.GetComponent<UIButton>().isEnabled = false;
		}
		else
		{
			// Regret needs both a nonzero local permission check and at least one remaining
			// retract, so a remaining count of 0 disables it even when the check allows it.
			if (sellalia.RoomManage.getRoomInstance().CanRetractLocal(PlayerDataMgr.GetInstance().GetSelfPlayerUin(), ChessboardType.CT_MAIN) != 0 ) {
				if (sellalia.RoomManage.getRoomInstance().gameInfo().GetRetractRemaining() <= 0) {
					RegretBtn.GetComponent<UIButton>().isEnabled = false;
				}else{
					RegretBtn.GetComponent<UIButton>().isEnabled = true;
				}
			} else {
				RegretBtn.GetComponent<UIButton>().isEnabled = false;
			}
			
			
			
			// Draw follows the same two-step rule as regret, and its sprite name is switched
			// together with the enabled flag.
			if(sellalia.RoomManage.getRoomInstance().CanDrawLocal(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) != 0 )
			{
				if (sellalia.RoomManage.getRoomInstance().gameInfo().GetDrawRemaining() <= 0) {
					RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhehui";
					RequestDrawBtn.enabled = false;
				} else {
					RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhe";
					RequestDrawBtn.enabled = true;
				}
			}
			else
			{
				RequestDrawBtn.enabled = false;
				RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhehui";
                
			}
			
			
			// Counting depends only on CanCountLocal and has no remaining-uses limit here.
			if(sellalia.RoomManage.getRoomInstance().CanCountLocal(PlayerDataMgr.GetInstance().GetSelfPlayerUin())!=0)
			{
				RequestCounterBtn.GetComponent<UISprite>().spriteName = "menushendian";
				RequestCounterBtn.enabled = true;
			}
			else
			{
				RequestCounterBtn.GetComponent<UISprite>().spriteName = "menushendianhui";
				RequestCounterBtn.enabled = false;
			}
			// While the AI state is on, the call-webmaster button is turned off.
			if(SingletonBase<AppData>.instance.GetAIState()==true)
			{
				CallWebMasterBtn.GetComponent<UISprite>().spriteName = "menuCallWebMasterhui";
				CallWebMasterBtn.enabled = false;
			}
			else
			{
				CallWebMasterBtn.GetComponent<UISprite>().spriteName = "menuCallWebMaster";
				CallWebMasterBtn.enabled = true;
			}


            // Passing is refused on round 1 and also whenever the canSkip field is false.
            if (sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound != 1 && canSkip)
            {
                StopOneBtn.GetComponent<UISprite>().spriteName = "menutingshou";
                StopOneBtn.enabled = true;
            }
            else
            {
                StopOneBtn.GetComponent<UISprite>().spriteName = "menutingshouhui";
                StopOneBtn.enabled = false;
            }
        }

		// While the opponent is offline and the round is below 11, draw is forced back on even
		// when it is not the local player's turn; for example round 10 enables it, and round 11
		// keeps what the branches above set. OnOffLineEvent repeats the same override.
		if (offLine == true && (sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound<11)) {
            RequestDrawBtn.enabled = true;
            RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhe";
        }
	}

	/// <summary>
	/// Hides only the "more" panel; it does not change any button state.
	/// </summary>
	void MenuBtnClickClose()
	{
		Log.Info(" MenuBtnClickClose ");
		transform.Find("Panel_more").gameObject.SetActive(false);
	}


	/// <summary>
	/// Closes the trend panel. Alpha is also set to 0, so the panel starts from transparent the
	/// next time it is shown. The open and close trend buttons are swapped back, both player
	/// objects are restored, and SetGoColor runs afterwards.
	/// </summary>
	void DesTrend()
	{
		transform.Find("plBg/bg_bamboo/Panel").gameObject.SetActive(false);
		transform.Find("plBg/bg_bamboo/Panel").GetComponent<UIPanel>().alpha = 0;
		TrendBtn.gameObject.SetActive(true);
		TrendBtnClose.gameObject.SetActive(false);
		whiteplayer.SetActive(true);
		blackplayer.SetActive(true);
		SetGoColor();
		theTrendBtn.active = false;
	}


	// ---------- 断线重连 ---------------
	private float GetTimeLeft(int type = 1)
	{
		// Type 1 reads the local player's own offline allowance and any other type reads the
		// opponent's. For a local black player, type 1 returns blackOfflineTimeLeft and type 2
		// returns whiteOfflineTimeLeft.
		float startTime = 0;
		if (type == 1)
		{
			if (RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) == StoneColor.SC_BLACK)
				startTime = RoomManage.getRoomInstance().gameInfo().blackOfflineTimeLeft();
			else
				startTime = (RoomManage.getRoomInstance().gameInfo().whiteOfflineTimeLeft());
		}
		else
		{
			if (RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) == StoneColor.SC_BLACK)
				startTime = RoomManage.getRoomInstance().gameInfo().whiteOfflineTimeLeft();
			else
				startTime = (RoomManage.getRoomInstance().gameInfo().blackOfflineTimeLeft());
		}
		return startTime;
	}

	/// <summary>
	/// Takes a snapshot of the server value together with the local time. Type 1 fills StartTime
	/// for the local player's own reconnect, and other types fill offTimer for the opponent's
	/// countdown.
	/// </summary>
	private void SetOfflineTimeLeft(int type = 1)
	{
		if (type == 1)
		{
			StartTime = GetTimeLeft(type);
			last_updatetime_StartTime = DateTime.Now;
		}
		else
		{
			offTimer = GetTimeLeft(type);
			last_updatetime_OffTimer = DateTime.Now;
		}	
	}

	/// <summary>
	/// Seconds elapsed since the last type 1 snapshot; GetTimeLeftDiff_OffTimer does the same for
	/// the type 2 snapshot.
	/// </summary>
	private float GetTimeLeftDiff()
	{
		return (float)(System.DateTime.Now - last_updatetime_StartTime).TotalSeconds;
	}

	private float GetTimeLeftDiff_OffTimer()
	{
		return (float)(System.DateTime.Now - last_updatetime_OffTimer).TotalSeconds;
	}

	/// <summary>
	/// Live countdown: the snapshot minus the elapsed time, floored at zero. With StartTime 30 and
	/// 12.4 s elapsed it returns 17.6; after 40 s it returns 0.
	/// </summary>
	private float GetOfflineTimeLeft(int type = 1)
	{
		float startTime = 0;
		if (type == 1)
		{
			startTime = StartTime - GetTimeLeftDiff();
		}
		else
		{
			startTime = offTimer - GetTimeLeftDiff_OffTimer();
		}
		if (startTime < 0)
			startTime = 0;
		return startTime;
	}

	/// <summary>
	/// Runs every 0.5 s after OnOffLineEvent starts it and refreshes the opponent's reconnect
	/// countdown. The text label is shown only when rightTime is 0 or less; otherwise the timer
	/// background is shown in its place.
	/// </summary>
	private void OnOffLineReconnection()
	{
		if (offLine)
		{
			if ((int)GetOfflineTimeLeft(2) >= 0)
			{
				whiteplayer.transform.Find("Label").gameObject.SetActive(rightTime <= 0 ? true : false);
				whiteplayer.transform.Find("bg_bn/TimerBg").gameObject.SetActive(rightTime > 0 ? true : false);
				whiteplayer.transform.Find("Label").GetComponent<UILabel>().text = ("对方断线，正在重连 ");
				// The int cast truncates the seconds, so 17.6 is shown as "17".
				whiteplayer.transform.Find("Label/Label").GetComponent<UILabel>().text = ((int)GetOfflineTimeLeft(2)).ToString();
			}
		}
		else
		{
			whiteplayer.transform.Find("Label").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Called when the opponent drops. The snapshot is taken first so that the repeating callback
	/// reads a fresh offTimer. OnOffLineState(false) sets offLine to true, which is what lets the
	/// message box and the draw override below run.
	/// </summary>
	public void OnOffLineEvent(IEvent evt)
	{
		SetOfflineTimeLeft(2);
		OnOffLineState(false);
		InvokeRepeating("OnOffLineReconnection", 0.1f, 0.5f);

		if (offLine)
		{
            // offTimerMax keeps the largest allowance seen; if 60 arrives and then 45, the tip
            // still says 60 seconds.
            if (offTimerMax < offTimer)
            {
                offTimerMax = offTimer;
                Log.Info("OnOffLineEvent  offTimerMax: " + offTimerMax);
            }
			MessageBox.ShowBoxCopy(this.gameObject, "对手掉线，累计" + offTimerMax + "秒未回到房间，将被判负", BaseBox.EnumBoxType.Tip, 0, true, 3, null);
		}

		if (offLine == true && (sellalia.RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).boardData()._currRound < 11))
		{
			RequestDrawBtn.enabled = true;
			RequestDrawBtn.GetComponent<UISprite>().spriteName = "menushenhe";
		}
	}

	/// <summary>
	/// Ends the opponent-offline display: it clears the flag, stops the countdown callback and
	/// restores the opponent's UI. The local-reconnect success paths call it as well.
	/// </summary>
	public void OnPlayerReloginRspEvent()
	{
		offLine = false;
		CancelInvoke("OnOffLineReconnection");
		OnOffLineState(true);
	}

	/// <summary>
	/// state true means online. It toggles the line marker, mask and label of whiteplayer, and
	/// shows the grade label except when m_GameType is 1. offLine and OffLineState are both set to
	/// the inverse of state.
	/// </summary>
	void OnOffLineState(bool state)
	{
		
		if (state == false)
		{
			whiteplayer.transform.Find("bg_bn/line").active = false;
		}
		else{
			whiteplayer.transform.Find("bg_bn/line").active = true;
        }
		if(SingletonBase<AppData>.instance.m_GameType!=1)//人机对弈不显示等级信息
		{
			whiteplayer.transform.Find("lbGrade").gameObject.SetActive(state);
		}

		offLine = !state;
		OffLineState = !state;
		whiteplayer.transform.Find("pic_mask/MaskSprite").gameObject.SetActive(!state);
		whiteplayer.transform.Find("Label").gameObject.SetActive(!state);

	}

	/// <summary>
	/// Codes 1 to 5 map to start, success, failure, success-after-game-over and
	/// success-before-game-start; any other value is only logged.
	/// </summary>
	public void MainsvrReconnetCheck(int reconType)
	{
		Log.Info("GameView::MainsvrReconnetCheck reconType: " + reconType);
		switch (reconType)
		{
			case 1:
				Log.Info("GameView::MainsvrReconnetCheck: 开始重连 ");
				// Marks the local player offline in the room model before the local retry timers
				// start; the self uin is passed as both arguments.
				RoomManage.getRoomInstance().OnOffline(PlayerDataMgr.GetInstance().GetSelfPlayerUin(), PlayerDataMgr.GetInstance().GetSelfPlayerUin());
				OnStartReconnection();
				
				break;
			case 2:
				Log.Info("GameView::MainsvrReconnetCheck: 重连成功 ");
                // The room model is marked online and a type 1 status sync is requested before the
                // success UI runs.
                RoomManage.getRoomInstance().OnOnline(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
				// 1.重连成功
				SysGameDataCmd(1);
				OnReconnectionSuccessful();
				break;
			case 3:
				Log.Info("GameView::MainsvrReconnetCheck: 重连失败 ");
				// 1.重连失败
				OnReconnectionFailure();
				break;
			case 4:
				Log.Info("GameView::MainsvrReconnetCheck: 重新连接成功,对局结束 ");
				// 1.重连成功
				OnReconnectionSuccessfulGameOver();
				break;
			case 5:
				//添加重新登录成功 未对局情况下断线重连
				Log.Info("GameView::MainsvrReconnetCheck: reconnect success before start game ");
				OnBeforeStartGameReconnectSuccess();
				break;
			default:
                    Log.Info("GameView::OnMainsvrReconnetEvent reconType: " + reconType);
				break;
		}
	}

    /// <summary>
    /// Starts the local player's reconnect. The board is locked with state 2, and ReconnectionTimer
    /// is capped at 10: StartTime 25 gives 10 and StartTime 6 gives 6. OnReconnection then runs
    /// every second from now on. The success, game-over and pre-game handlers cancel it, but
    /// OnReconnectionFailure does not.
    /// </summary>
    void OnStartReconnection()
    {
        ShareSounds.Instance.StopSound();
		SelfOffLine = true;
		SetOfflineTimeLeft(1);
		SingletonBase<AppData>.instance.SetRoomLockedState(2); // 重连中 锁定棋盘
		ReconnectionTimer = Math.Min(StartTime, 10);
		InvokeRepeating("OnReconnection", 0, 1);

		// Reconnect state 2 also clears the judge view and hides the trend button.
		if (SingletonBase<AppData>.instance.GetReconnectState() == 2)
		{
			EraseJudgeView();
			theTrendBtn.active = false;
		}
    }

    /// <summary>
    /// Stops the retry loop and hides the tip. If the reconnect state is 3, it switches to the
    /// game-over path and returns before any unlock. Otherwise it restores the opponent UI, sets
    /// lock state 10 so moves are allowed, and, if the game had already begun, replays the
    /// start-game setup and closes the matching view and the trend animation.
    /// </summary>
    void OnReconnectionSuccessful()
    {
		Log.Info("OnReconnectionSuccessful... ");
        CancelInvoke("OnReconnection");
		OffLineTip.gameObject.SetActive(false);
        ShareSounds.Instance.StopSound();

		if (SingletonBase<AppData>.instance.GetReconnectState() == 3)
		{
			OnReconnectionSuccessfulGameOver();
			return;
		}
	
		OnPlayerReloginRspEvent();
		SingletonBase<AppData>.instance.SetRoomLockedState(10);//对局继续 可以走棋子的模式
		Log.Info("GameView OnReconnectionSuccessful GameIsBegin : " + GameIsBegin);
        if (GameIsBegin == true)
		{
			OnStartGameEvent();
			NCombatMatchingView.Instance.gameObject.SetActive(false);
			thetrendBtnClick();
			TrendAniForClickPlayReverse();
		}
	}

    /// <summary>
    /// Sets lock state 0. OffLineTip is hidden only when the drop was the local player's own.
    /// </summary>
    void OnReconnectionFailure()
    {
        ShareSounds.Instance.StopSound();
        if (SelfOffLine == true)
            OffLineTip.gameObject.SetActive(false);
		SingletonBase<AppData>.instance.SetRoomLockedState(0); // 重连后 锁定棋盘
	}

    /// <summary>
    /// Lock state is set to 0 and the retry loop stops. Existing dialogs are destroyed before the
    /// one-button box is shown, so it does not stack on older boxes. StartState becomes 1 and
    /// GameIsBegin becomes false. Pressing the box leaves to the DanRemould scene, and the box
    /// callback returns true. The result, judge and confirm panels are then hidden and
    /// PlayTogetherBg is shown.
    /// </summary>
    void OnReconnectionSuccessfulGameOver()
    {
        SingletonBase<AppData>.instance.SetRoomLockedState(0); // 重连后 锁定棋盘
        CancelInvoke("OnReconnection");
		OffLineTip.gameObject.SetActive(false);
		isReconOver = true;
		DesTrend();
        ShareSounds.Instance.StopSound();
		SingletonBase<AppData>.instance.SetReconnectState(0); // 重连后

		BaseBox.Destroy(); // 清理对话框环境 MULTIBOX

		OnPlayerReloginRspEvent();
		StartState = 1;
		GameIsBegin = false;
        OnlyOneBox.OnShowGameUI("重新连接成功,对局结束.", new OnlyOneBox.onBoxResultDele((result) =>
        {
            LeaveToDanRemouldScene();
            return true;
        }),OnlyOneBox.EnumBoxType.OK,"[3b5851]", true);
		combatResultPanle.SetActive(false);
		EraseJudgeView();

        Log.Info("isContinue"+isContinue);

		OnScaleState(false);
        OnInintCombatRusultState(false);
		transform.FindChild("CombatResult").gameObject.SetActive(false);
		transform.FindChild("plBg/bg_bamboo/PlayTogetherBg").gameObject.SetActive(true);
        topOtherConfirm.SetActive(false);
        topConfirm.SetActive(false);
    }

	/// <summary>
	/// Only stops the retry loop, hides the tip and clears dialogs; unlike the other success paths
	/// it leaves the lock state unchanged.
	/// </summary>
	void OnBeforeStartGameReconnectSuccess()
	{
		CancelInvoke("OnReconnection");
		OffLineTip.gameObject.SetActive(false);
		Log.Info("OnBeforeStartGameReconnectSuccess... ");
		BaseBox.Destroy(); // 清理对话框环境 MULTIBOX
		Log.Info("GameView OnBeforeStartGameReconnectSuccess GameIsBegin : " + GameIsBegin);
	}

	/// <summary>
	/// Shows the retry box with the local player's remaining seconds, truncated to an int, as its
	/// countdown; the button result goes to OnMainsvrReconnetBox.
	/// </summary>
	void OnReconnections()
	{
		BaseBox.onBoxResultDele fun = OnMainsvrReconnetBox;
		MessageBox.ShowBox(this.gameObject, "提示", "正在尝试重新连接",
		fun, BaseBox.EnumBoxType.OK, (int)GetOfflineTimeLeft(1), BaseBox.OnLabelChooseState.TextLabel, 2, false);
	}

	// 同步游戏状态信息请求
	private void SysGameDataCmd(int type = 1)
	{
		Log.Info("GameView SysGameDataCmd Execute()");
		// The same iType selects which payload variant stValue returns, so iType must be set
		// before select and the cast. The sync type is then written into that payload and sent
		// with a zeroed tagCheckSyn.
		ReqMsgTV ReqData = new ReqMsgTV();
		ReqData.iType = 100;
		TCMD_REQUEST_SYNGAMESTATUS Data = (TCMD_REQUEST_SYNGAMESTATUS)ReqData.stValue.select(ReqData.iType);
		Data.iSynType = type;
		TSDKSend.SendGameMessage(ReqData, new tagCheckSyn(0, 0, 0));
	}

	/// <summary>
	/// The left button clears GameIsBegin and logs out. Any other result schedules
	/// OnOffLinetFailure after 1 second. It returns true in both cases.
	/// </summary>
	bool OnMainsvrReconnetBox(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.eLeftButton)
		{
			GameIsBegin = false;
			LoginView.Instance.LogOut();
		}
		else
		{
			this.Invoke("OnOffLinetFailure", 1);
		}
		return true;
	}

	/// <summary>
	/// Only the left button acts, by logging out; every result returns true.
	/// </summary>
	bool OnMainsvrReconnetSubBox(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.eLeftButton)
		{
			LoginView.Instance.LogOut();
		}
		return true;
	}
	
	//------------------------------chatAndFace-----------------------------//
	
	void InitChatFaceContent()
	{
		// Children are indexed directly, so chatGrid needs at least 11 children and faceGrid at
		// least 105, and each chat child needs a UILabel as its first child.
		for (int i = 0; i < 11; i++)
		{
			chatGrid.transform.GetChild(i).GetChild(0).GetComponent<UILabel>().text = SingletonBase<ChatHelper>.instance.GetChatString(i);
		}
		
		for (int j = 0; j < 105; j++)
		{
			faceGrid.transform.GetChild(j).GetComponent<UISprite>().spriteName = SingletonBase<ChatHelper>.instance.GetChatExpressionName(j);
		}
		// OnChatShowInit renames every cell to its index, and OnChatClick and OnFaceClick later
		// parse that name back into nTalkID, so it has to run before any cell is clicked.
		OnChatShowInit();
		// The two tab buttons are found two levels above chatGrid, the same root that the panel
		// toggles show and hide.
		chatBtn = chatGrid.transform.parent.parent.transform.Find("ChatButton").gameObject;
		faceBtn = chatGrid.transform.parent.parent.transform.Find("FaceButton").gameObject;
		EventDelegate.Add(chatBtn.GetComponent<UIButton>().onClick, ChatBtnClick);
		EventDelegate.Add(faceBtn.GetComponent<UIButton>().onClick, FaceBtnClick);
		chatGrid.transform.parent.parent.GetComponent<BoxCollider>().size = new Vector3(427, 478, 400);
		chatBtn.GetComponent<BoxCollider>().size = new Vector3(216, 62, 400);
		faceBtn.GetComponent<BoxCollider>().size = new Vector3(216, 62, 400);
	}

	/// <summary>
	/// Flips the panel open or closed, resets the input placeholder, hides the first child of every
	/// face cell, and closes the "more" menu.
	/// </summary>
	public void OnChatButtonClick()
	{
		isChatButtonState = !isChatButtonState;
		if (isChatButtonState)
			chatGrid.transform.parent.parent.gameObject.SetActive(true);
		else
			chatGrid.transform.parent.parent.gameObject.SetActive(false);
		chatGrid.transform.parent.parent.transform.FindChild("InputChat/Label").GetComponent<UILabel>().text = "说点什么吧";
		int childCount = faceGrid.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			faceGrid.transform.GetChild(i).GetChild(0).active = false;
		}

		MoreButtonStatue(false);
	}
 
	/// <summary>
	/// Gives every cell fixed collider sizes and a click handler and renames it to its index; for
	/// example the third cell becomes "2" and later sends nTalkID 2.
	/// </summary>
	private void OnChatShowInit()
	{
		if (chatGrid.transform.childCount > 0)
		{
			int childCount = chatGrid.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				chatGrid.transform.GetChild(i).GetComponent<BoxCollider>().center = new Vector3(166, 20.66f , 0);
				chatGrid.transform.GetChild(i).GetComponent<BoxCollider>().size = new Vector3(332, 53.4f, 0);
				UIEventListener.Get(chatGrid.transform.GetChild(i).gameObject).onClick = OnChatClick;
				chatGrid.transform.GetChild(i).name = i.ToString();
			}
		}
		
		if (faceGrid.transform.childCount > 0)
		{
			int childCount = faceGrid.transform.childCount;
			for (int i = 0; i < childCount; i++)
			{
				UIEventListener.Get(faceGrid.transform.GetChild(i).gameObject).onClick = OnFaceClick;
				faceGrid.transform.GetChild(i).name = i.ToString();
				faceGrid.transform.GetChild(i).GetComponent<BoxCollider>().size = new Vector3(70, 70, 500);
			}
		}
	}
	
	/// <summary>
	/// The panel is closed and isChatButtonState is flipped before the empty check, so empty input
	/// still closes the panel without sending anything. Typed text is sent as nType 1 with nTalkID
	/// 12.
	/// </summary>
	public void OnChatSendClick(GameObject button)
	{
        chatGrid.transform.parent.parent.gameObject.SetActive(false);
        isChatButtonState = !isChatButtonState;
        ChatReqData reqData = new ChatReqData();
		reqData.m_Player = PlayerDataMgr.GetInstance().GetSelfPlayerId();

          string chatSendContent = TextInput.value;
        if (string.IsNullOrEmpty(chatSendContent))
            return;
        reqData.messageBody = chatSendContent;
        reqData.nType = 1;
        reqData.nTalkID = 12;
        dispatcher.Dispatch(GameViewEvent.ChatFaceClick, reqData);
    }
	
	/// <summary>
	/// A preset line sends its label text as the body and its index name as nTalkID, with nType 3.
	/// </summary>
	void OnChatClick(GameObject button)
	{
		chatGrid.transform.parent.parent.gameObject.SetActive (false);
		isChatButtonState = !isChatButtonState;
		ChatReqData reqData = new ChatReqData();
		reqData.m_Player = PlayerDataMgr.GetInstance().GetSelfPlayerId();
		reqData.messageBody = button.transform.FindChild("Label").GetComponent<UILabel>().text;
		reqData.nTalkID = Convert.ToInt16(button.name);
		reqData.nType = 3;
		dispatcher.Dispatch(GameViewEvent.ChatFaceClick, reqData);
	}
	
	/// <summary>
	/// Selects the chat tab by swapping the sprite names of both tabs and turning on the input
	/// collider; FaceBtnClick swaps the sprites back but leaves that collider as it is.
	/// </summary>
	private void ChatBtnClick()
	{
                chatBtn.GetComponent<UISprite>().spriteName = "DJ";
		chatBtn.GetComponent<UIButton>().normalSprite = "DJ";
		chatBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "chatDJ";
		chatBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
		
		faceBtn.GetComponent<UISprite>().spriteName = "CT";
		faceBtn.GetComponent<UIButton>().normalSprite = "CT";
		faceBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "faceCT";
		faceBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
		chatGrid.GetComponent<UIGrid>().repositionNow = true;
		chatBtn.transform.parent.transform.Find("InputChat").GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// An emote sends its sprite name as the body and its index name as nTalkID, with nType 2.
	/// </summary>
	private void OnFaceClick(GameObject button)
	{
        faceGrid.transform.parent.parent.gameObject.SetActive(false);
		isChatButtonState = !isChatButtonState;
		ChatReqData reqData = new ChatReqData();
		reqData.m_Player = PlayerDataMgr.GetInstance().GetSelfPlayerId();
		reqData.messageBody = button.GetComponent<UISprite>().spriteName;
		reqData.nTalkID = Convert.ToInt16(button.name);
		reqData.nType = 2;
		dispatcher.Dispatch(GameViewEvent.ChatFaceClick, reqData);
	}
	
	private void FaceBtnClick()
	{
        chatBtn.GetComponent<UISprite>().spriteName = "CT";
		chatBtn.GetComponent<UIButton>().normalSprite = "CT";
		chatBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "chatCT";
		chatBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
		faceBtn.GetComponent<UISprite>().spriteName = "DJ";
		faceBtn.GetComponent<UIButton>().normalSprite = "DJ";
		faceBtn.transform.GetChild(0).GetComponent<UISprite>().spriteName = "faceDJ";
		faceBtn.transform.GetChild(0).GetComponent<UISprite>().MakePixelPerfect();
		faceGrid.GetComponent<UIGrid>().repositionNow = true;
	}
	
	// 收到聊天显示
	public void OnGameChatViewRsp(IEvent evt)
	{
		chatView.MyMessageRsp(evt);
	}
	
	/// <summary>
	/// The bubble on blackplayer is used when the sender is the local player and the one on
	/// whiteplayer otherwise, and a fade is scheduled 4 s later. Layout then depends on nType: 2
	/// shows an 80-wide emote, 3 shows preset text and may play a sound, and 1 shows typed text. A
	/// SystemException anywhere in the method is logged rather than thrown further.
	/// </summary>
	public void OnChatRspShow(IEvent evt)
	{
		try
		{
			ChatRspData ChatRspData = (ChatRspData)evt.data;
			
			int playerGameId = PlayerDataMgr.GetInstance().GetSelfPlayerId();
			if (playerGameId == ChatRspData.iSrcPlayerId)
			{
				chatPanel = blackplayer.transform.Find("Panel/Chat").gameObject;
				Invoke("ChatPanelDesMine", 4.0f);

				// A typed message from the local player is written here and written again by the
				// nType 1 branch below.
				if (ChatRspData.nType == 1)
				{
					chatPanel.transform.GetChild(0).GetComponent<UILabel>().text = ChatRspData.messageBody;
				}
				
			}
			else
			{
				chatPanel = whiteplayer.transform.Find("Panel/Chat").gameObject;
				Invoke("ChatPanelDesOther", 4.0f);
			}
			
			if (ChatRspData.nType == 2)
			{
				chatPanel.transform.GetComponent<UISprite>().width = 80;
				// The position depends on whether the bubble's grandparent is named
				// "white_player"; the emote branch also moves the emote child.
				if (chatPanel.transform.parent.transform.parent.name == "white_player")
				{
					chatPanel.transform.localPosition = new Vector3(-25.2f, -144f, 0f);
					chatPanel.transform.GetChild(1).transform.localPosition = new Vector3(0f, 6f, 0f);
				}
				else
				{
					chatPanel.transform.localPosition = new Vector3(-512f, -144f, 0f);
					chatPanel.transform.GetChild(1).transform.localPosition = new Vector3(0f, -8f, 0f);

              
				}

				chatPanel.transform.GetChild(0).active = false;
				chatPanel.transform.GetChild(1).active = true;
				chatPanel.transform.GetChild(1).GetComponent<UISprite>().spriteName = SingletonBase<ChatHelper>.instance.GetChatExpressionName(ChatRspData.nTalkID);
			}
			else if (ChatRspData.nType == 3)
			{

				if (chatPanel.transform.parent.transform.parent.name == "white_player")
				{
					chatPanel.transform.localPosition = new Vector3(-144.4f, -144f, 0f);
				}
				else
				{
					chatPanel.transform.localPosition = new Vector3(-410f, -139f, 0f);
				}
				
				chatPanel.transform.GetComponent<UISprite>().width = 322;
				chatPanel.transform.GetChild(1).active = false;
				chatPanel.transform.GetChild(0).active = true;
				chatPanel.transform.GetChild(0).GetComponent<UILabel>().text = SingletonBase<ChatHelper>.instance.GetChatString(ChatRspData.nTalkID);
				// The sound runs only when music is on. The local player's gender comes from view
				// seat 0 through GetPlayerByViewSeatEx, and everyone else's from view seat 1.
				if (setXml.m_bMusic == true)
				if (ChatRspData.iSrcPlayerId == PlayerDataMgr.GetInstance().GetSelfPlayerId())
				{
					ShareSounds.Instance.PlaySound(SingletonBase<ChatHelper>.instance.GetChatSoundName(ChatRspData.nTalkID, PlayerDataMgr.GetInstance().GetGender(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).gender)));
				}
				else
				{
					ShareSounds.Instance.PlaySound(SingletonBase<ChatHelper>.instance.GetChatSoundName(ChatRspData.nTalkID, PlayerDataMgr.GetInstance().GetGender(PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).gender)));
				}
				TextInput.value = string.Empty;
			}
			else if (ChatRspData.nType == 1)
			{

				if (chatPanel.transform.parent.transform.parent.name == "white_player")
				{
					chatPanel.transform.localPosition = new Vector3(-144.4f, -144f, 0f);
				}
				else
				{
					chatPanel.transform.localPosition = new Vector3(-410f, -139f, 0f);
				}
				
				chatPanel.transform.GetComponent<UISprite>().width = 322;
				chatPanel.transform.GetChild(1).active = false;
				chatPanel.transform.GetChild(0).active = true;
				chatPanel.transform.GetChild(0).GetComponent<UILabel>().text = ChatRspData.messageBody;
				TextInput.value = string.Empty;
			}
			
			chatPanel.GetComponent<UISprite>().color = new Color(255F, 255F, 255F, 1F);
			chatPanel.GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
			chatPanel.GetComponent<TweenScale>().ResetToBeginning();
			chatPanel.GetComponent<TweenScale>().Play();

			PlayerDataVO playerVo = PlayerDataMgr.GetInstance().GetPlayerByPlayeId(ChatRspData.iSrcPlayerId);
			string status = string.Empty;
			Log.Info("RoomManage.getRoomInstance().gameInfo().blackPlayer().id: " + RoomManage.getRoomInstance().gameInfo().blackPlayer().id() + " player.playerUin: " + playerVo.playerUin);
			// The side is marked 黑 when the sender's uin matches the black player's id and 白
			// otherwise.
			if (RoomManage.getRoomInstance().gameInfo().blackPlayer().id() == playerVo.playerUin)
				status = "黑";
            else
				status = "白";

            // Reads back the text already in the bubble's label, so for an emote it logs whatever
            // text that label last held. Each line is appended as nick[side][grade](uin):text
            // followed by CRLF.
            string content = chatPanel.transform.GetChild(0).GetComponent<UILabel>().text;
            Log.Info("OnChatRspShow thisTalk: "+content);
            // 证据链记录 聊天记录
            stringCahce.Append(playerVo.platNickName).Append("[").Append(status).Append("]")
                    .Append("[").Append(UIHelper.GetGradeString(playerVo.nGrade)).Append("]")
                    .Append("(").Append(playerVo.playerUin).Append("):").Append(content).Append('\r').Append('\n');
            Log.Info(" GameView talk context: " + stringCahce.ToString());

		}
		catch (SystemException e)
		{
			Log.Error(" OnChatRspShow Exception: " + e);
		}
	}
	
	/// <summary>
	/// Replays the alpha tween on the local player's bubble, which sits on blackplayer;
	/// ChatPanelDesOther does the same for whiteplayer.
	/// </summary>
	private void ChatPanelDesMine()
	{
		blackplayer.transform.Find("Panel/Chat").GetComponent<TweenAlpha>().ResetToBeginning();
		blackplayer.transform.Find("Panel/Chat").GetComponent<TweenAlpha>().Play();
	}
	
	private void ChatPanelDesOther()
	{
		whiteplayer.transform.Find("Panel/Chat").GetComponent<TweenAlpha>().ResetToBeginning();
		whiteplayer.transform.Find("Panel/Chat").GetComponent<TweenAlpha>().Play();
	}
}
