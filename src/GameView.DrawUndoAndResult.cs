/*
 * Handles the game screen's reactions to server events for seating, draw and undo requests, and
 * game end. Sit failures are routed by result ID to prompts, scene changes, renewed matching or
 * another sit-down attempt, and a leave-room command is marshaled to unmanaged memory for the
 * native service when needed. Draw and undo use the same two steps: a confirm handler shows a wait
 * tip to the requester or a yes/no box to the opponent, whose choice dispatches 2 (accept) or 3
 * (refuse), and a reply handler shows the outcome to the requester. Game end stores the GameResult
 * in a field that later delayed steps read, picks an immediate, delayed or prompted result
 * display, and then resets per-game counters and fills the result panel. A review button fetches
 * one game record entry over HTTP in a coroutine and passes a download request for it to the
 * native service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using strange.extensions.dispatcher.eventdispatcher.api;
using RenviNor;
using UnityEngine;

public partial class GameView : EventViewSceneBase
{
	/// <summary>
	/// Box callback for sit failures 10811 and 10812. Only the left button leads to
	/// DanRemouldScene, and every button returns true.
	/// </summary>
	private bool OnSitFailureSubBox(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.Left_CLike)
		{
			SceneManager.Instance.CreatScene("ScenePrefab/DanRemouldScene");
		}
		return true;
	}

	/// <summary>
	/// Accepts a SitFailedResult or null. The result panel, judge view, scale state and result
	/// state are reset and the reconnect state is cleared to 0 before the event is checked, so a
	/// null call still leaves the view reset.
	/// </summary>
	public void CombatMastChingFailureRsp(object evt = null)
	{
		this.combatResultPanle.SetActive(false);
		this.EraseJudgeView();
		this.OnScaleState(false);
		this.OnInintCombatRusultState(false);
		SingletonBase<AppData>.instance.SetReconnectState(0);
		if (evt == null)
		{
			Log.Info("CombatMastChingFailureRsp evt is null ");
            return;
		}
		SitFailedResult sitFailedResult = (SitFailedResult)evt;
		Log.Info("GameView:CombatMastChingFailureRsp dwResultID: " + sitFailedResult.dwResultID);
		// Result IDs are compared as raw numbers. 10810 gets a two-button box bound to
		// OnSitFailureRspBox, while 10811 and 10812 share OnSitFailureSubBox with a single OK
		// button.
		if (sitFailedResult.dwResultID == 10810)
		{
			BaseBox.onBoxResultDele listener = new BaseBox.onBoxResultDele(this.OnSitFailureRspBox);
			MessageBox.ShowBox(base.gameObject, "提示", sitFailedResult.szResultStr, listener, BaseBox.EnumBoxType.OKCancelTwo, 0, BaseBox.OnLabelChooseState.TextLabel, 4, false);
		}
		else if (sitFailedResult.dwResultID == 10811)
		{
			BaseBox.onBoxResultDele listener = new BaseBox.onBoxResultDele(this.OnSitFailureSubBox);
			MessageBox.ShowBox(base.gameObject, "提示", sitFailedResult.szResultStr, listener, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
		else if (sitFailedResult.dwResultID == 10812)
		{
			BaseBox.onBoxResultDele listener = new BaseBox.onBoxResultDele(this.OnSitFailureSubBox);
			MessageBox.ShowBox(base.gameObject, "提示", sitFailedResult.szResultStr, listener, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
		else if (sitFailedResult.dwResultID == 12805)
		{
			// Reconnect state 2 replaces the 0 set above only while a game is in progress. The
			// room-full prompt below appears only in a common room before the game has begun.
			if (GameView.GameIsBegin)
			{
				SingletonBase<AppData>.instance.SetReconnectState(2);
			}
			if (GameView.CurrentGameType == GameView.GameRoomType.Common && !GameView.GameIsBegin)
			{
				OnlyOneBox.OnShowGameUI("房间人数已满", delegate(OnlyOneBox.EnumButtonClick a)
				{
					// The back-scene event is dispatched before switching to the friend room list
					// scene.
					base.dispatcher.Dispatch(GameViewEvent.BackSceneClk);
					SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
					return true;
				}, OnlyOneBox.EnumBoxType.OK, "[3b5851]", true);
			}
		}
		else if (sitFailedResult.dwResultID == -1)
		{
			// For ID -1, nothing happens while a match is already running, so repeated failures
			// during matching raise no further prompt.
			if (NCombatMatchingView.Instance.isMathing)
			{
				return;
			}
			// Room type 1 offers a normal game. The left button leaves, sets room type 2 and calls
			// EnterDuan one second later. The other button restarts matching and dispatches
			// SitDownClk again.
			if (GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 1)
			{
				MessageBox.ShowBox(base.gameObject, "提示", "找不到合适对手，是否参加正常对弈？", delegate(BaseBox.EnumButtonClick a)
				{
					if (a == BaseBox.EnumButtonClick.Left_CLike)
					{
						base.dispatcher.Dispatch(GameViewEvent.BackSceneClk, 0);
						SingletonBase<AppData>.instance.SetRoomType(2);
						// Invoke finds the method by its string name, so renaming EnterDuan would
						// stop this call without a compile error.
						base.Invoke("EnterDuan", 1f);
					}
					else
					{
						NCombatMatchingView.Instance.Matching();
                        base.dispatcher.Dispatch(GameViewEvent.SitDownClk);
					}
					return true;
				}, BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 9, false);
			}
			else if (GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 2)
			{
				Log.Info("can't  matching another player sitFailedResult.dwResultID:  " + sitFailedResult.dwResultID + " quit roomScene");
				// Room type 2 gives up. ContinueCountOverTime is set to false again after six
				// seconds or when the box is confirmed, whichever comes first. The leave request
				// is sent before the box is shown.
				this.ContinueCountOverTime = true;
				base.Invoke("resetContinueCountOverTimeFlag", 6f);
				this.IfLessRound();
				this.SendLeaveRoomRequest();
				MessageBox.ShowBox(base.gameObject, "提示", "找不到合适的对手，请再试试", delegate(BaseBox.EnumButtonClick a)
				{
					this.ContinueCountOverTime = false;
					this.LeaveToDanRemouldScene();
					return true;
				}, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
			}
		}
		else
		{
            // Any ID not matched above tries to sit down again by dispatching SitDownClk.
            base.dispatcher.Dispatch(GameViewEvent.SitDownClk);
		}
	}

	private void resetContinueCountOverTimeFlag()
	{
		this.ContinueCountOverTime = false;
	}

	/// <summary>
	/// Builds a command-only message with cmdId 102 and hands it to the native service as a pointer
	/// to unmanaged memory. The buffer is freed as soon as the call returns, so the receiver must
	/// not keep the pointer.
	/// </summary>
	private void SendLeaveRoomRequest()
	{
		U2TMsgCommon leaveMsg;
		leaveMsg.cmdId = 102;
		int msgSize = Marshal.SizeOf(leaveMsg);
		IntPtr msgPtr = Marshal.AllocHGlobal(msgSize);
		Log.Info("GameView::Send user leaveRoom req !");
		// fDeleteOld is false because the newly allocated buffer holds no earlier structure to
		// release.
		Marshal.StructureToPtr(leaveMsg, msgPtr, false);
		int result = TSDKService.OnTSDKMessage(msgSize, msgPtr);
		Marshal.FreeHGlobal(msgPtr);
	}

	/// <summary>
	/// Runs one second after the user accepts a normal game at the ID -1 prompt. It quick-enters
	/// with the fixed argument 14369 and then restarts matching.
	/// </summary>
	private void EnterDuan()
	{
		base.dispatcher.Dispatch(GameViewEvent.QuickEnterGame, 14369);
		NCombatMatchingView.Instance.Matching();
	}

	/// <summary>
	/// The player argument is not read. The white-seat panel is filled 0.7 seconds later through a
	/// name-based Invoke.
	/// </summary>
	public void OnEnterRoom(PlayerDataVO player)
	{
		base.Invoke("OnInitUserInfo", 0.7f);
	}

	/// <summary>
	/// Fills the white-player panel from view seat 1. Grade comes from GetPlayerByViewSeat, while
	/// the head picture URL and nickname come from GetPlayerByViewSeatEx.
	/// </summary>
	private void OnInitUserInfo()
	{
		Log.Debug("OnInitUserInfo...");
		Log.Debug("PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).szNickName: " + PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).szNickName);
		Log.Debug("PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).nGrade: " + PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).nGrade);
		Log.Debug("PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).nRP: " + PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).nRP);
		Log.Debug("NCombatMatchingView.Instance.AILevel :" + NCombatMatchingView.AILevel);
		this.m_whiteSprite = base.transform.Find("plBg/white_player/pic_mask/pic_white").GetComponent<UITexture>();
		this.m_whiteLabel = base.transform.Find("plBg/white_player/lbName_white").GetComponent<UILabel>();
		// The head picture is downloaded asynchronously only when AppData reports no AI state.
		// Otherwise the texture is left as it was.
		if (SingletonBase<AppData>.instance.GetAIState())
		{
		}
		else
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).headPicUrl, this.m_whiteSprite);
		}
		this.m_whiteLabel.text = StringHelper.GetNickName(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).nickName, 10);
		this.whiteplayer.transform.FindChild("lbGrade").GetComponent<UILabel>().text = UIHelper.GetGradeString(PlayerDataMgr.GetInstance().GetPlayerByViewSeat(1).nGrade);
		// The grade label is hidden when m_GameType is 1 and shown for any other value.
		if (SingletonBase<AppData>.instance.m_GameType == 1)
		{
			this.whiteplayer.transform.FindChild("lbGrade").active = false;
		}
		else
		{
			this.whiteplayer.transform.FindChild("lbGrade").active = true;
		}
	}

	/// <summary>
	/// Handles the opponent's answer to a draw request. The left button closes the current box,
	/// shows a 1.5-second draw tip and dispatches Draw with 2. Any other button dispatches 3.
	/// OnDrawConfirmReply reads msgType 2 as agreed and 3 as refused.
	/// </summary>
	private bool OnDrawConfirmBox(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.Left_CLike)
		{
			BaseBox.Destroy();
			MessageBox.ShowBoxCopy(base.gameObject, "和棋，对局结束", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
			base.dispatcher.Dispatch(GameViewEvent.Draw, 2);
		}
		else
		{
			base.dispatcher.Dispatch(GameViewEvent.Draw, 3);
		}
		return true;
	}

	/// <summary>
	/// bMySend picks the side. The requester gets a wait tip lasting iWaitTimeOut. The opponent
	/// gets a yes/no box with the same timeout, answered through OnDrawConfirmBox.
	/// </summary>
	public void OnDrawConfirm(IEvent evt)
	{
		DrawReplay drawReplay = (DrawReplay)evt.data;
		if (drawReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "等待对方回应和棋申请", BaseBox.EnumBoxType.Tip, drawReplay.iWaitTimeOut, false, 1.5f, null);
		}
		else
		{
			BaseBox.onBoxResultDele listener = new BaseBox.onBoxResultDele(this.OnDrawConfirmBox);
			MessageBox.ShowBox(base.gameObject, "提示", "对方请求和棋，是否同意？", listener, BaseBox.EnumBoxType.OKCancelTwo, drawReplay.iWaitTimeOut, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
	}

	/// <summary>
	/// First closes whichever box is open, whether the wait tip or the yes/no box. The outcome is
	/// then shown only to the requester. Other msgType values, or a reply seen by the opponent,
	/// show nothing more.
	/// </summary>
	public void OnDrawConfirmReply(IEvent evt)
	{
		DrawReplay drawReplay = (DrawReplay)evt.data;
		BaseBox.Destroy();
		if (drawReplay.msgType == 3 && drawReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "对方拒绝和棋请求。 ", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
		}
		else if (drawReplay.msgType == 2 && drawReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "对方同意和棋申请，对局结束", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
		}
	}

	/// <summary>
	/// Follows the OnDrawConfirmBox pattern for undo. Accepting dispatches Retract with 2 and also
	/// erases the last move tag locally. Refusing dispatches 3.
	/// </summary>
	private bool OnRetractConfirmBox(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.Left_CLike)
		{
			base.dispatcher.Dispatch(GameViewEvent.Retract, 2);
			this.EraseLastViewTag();
		}
		else
		{
			base.dispatcher.Dispatch(GameViewEvent.Retract, 3);
		}
		return true;
	}

	/// <summary>
	/// Follows OnDrawConfirm for undo requests: a wait tip for the requester and a yes/no box,
	/// answered through OnRetractConfirmBox, for the opponent.
	/// </summary>
	public void OnRetractConfirm(IEvent evt)
	{
		RetractReplay retractReplay = (RetractReplay)evt.data;
		if (retractReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "等待对方回应悔棋申请", BaseBox.EnumBoxType.Tip, retractReplay.iWaitTimeOut, false, 1.5f, null);
		}
		else
		{
			BaseBox.onBoxResultDele listener = new BaseBox.onBoxResultDele(this.OnRetractConfirmBox);
			MessageBox.ShowBox(base.gameObject, "提示", "对方请求悔棋，是否同意？", listener, BaseBox.EnumBoxType.OKCancelTwo, retractReplay.iWaitTimeOut, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
	}

	/// <summary>
	/// Follows OnDrawConfirmReply for undo. msgType 3 tells the requester the undo was refused. 2
	/// tells them it was agreed and that they must place their stone again.
	/// </summary>
	public void OnRetractConfirmReplay(IEvent evt)
	{
		RetractReplay retractReplay = (RetractReplay)evt.data;
		BaseBox.Destroy();
		if (retractReplay.msgType == 3 && retractReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "对方拒绝悔棋请求", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
		}
		else if (retractReplay.msgType == 2 && retractReplay.bMySend)
		{
			MessageBox.ShowBoxCopy(base.gameObject, "对方同意悔棋，请重新落子", BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
		}
	}

	private bool OnGameResultBox(BaseBox.EnumButtonClick result)
	{
		return true;
	}

	/// <summary>
	/// The coroutine is kept in a local variable so the loading ring's cancel callback can stop
	/// this exact request.
	/// </summary>
	public void fuPanBtnClick()
	{
		string url = GameUrlConfigManager.GetInstance().CGI_QPRootUrl + "/cgi-bin/CommonMobileCGI/TXWQFetchChessList";
		IEnumerator wwwCoroutine = this.GetChessList(url);
		base.StartCoroutine(wwwCoroutine);
		MessageBox.ShowRing(delegate
		{
			base.StopCoroutine(wwwCoroutine);
		});
	}

	/// <summary>
	/// Copies one chess list JSON entry into the given book, reading each key through the CGIMaker
	/// helpers. The favorite flag becomes true for any nonzero value.
	/// </summary>
	private void ChangeChees(Dictionary<string, object> ItemData, PCChessBook pcChessBook)
	{
		pcChessBook._id = CGIMaker.GetJsonLong(ItemData, "chessid");
		pcChessBook._black_uid = CGIMaker.GetJsonLong(ItemData, "blackuid");
		pcChessBook._blackGrade = CGIMaker.GetJsonInt(ItemData, "blackdan");
		pcChessBook._blackNickname = CGIMaker.GetJsonString(ItemData, "blacknick");
		pcChessBook._blackUsername = CGIMaker.GetJsonString(ItemData, "blackenname");
		pcChessBook._blackCountry = CGIMaker.GetJsonInt(ItemData, "blackcountry");
		pcChessBook._white_uid = CGIMaker.GetJsonLong(ItemData, "whiteuid");
		pcChessBook._whiteGrade = CGIMaker.GetJsonInt(ItemData, "whitedan");
		pcChessBook._whiteNickname = CGIMaker.GetJsonString(ItemData, "whitenick");
		pcChessBook._whiteUsername = CGIMaker.GetJsonString(ItemData, "whiteenname");
		pcChessBook._whiteCountry = CGIMaker.GetJsonInt(ItemData, "whitecountry");
		pcChessBook._winner = CGIMaker.GetJsonInt(ItemData, "winner");
		pcChessBook._points = CGIMaker.GetJsonInt(ItemData, "point");
		pcChessBook._gameType = (PCChessBookType)CGIMaker.GetJsonInt(ItemData, "gametype");
		pcChessBook._rounds = CGIMaker.GetJsonInt(ItemData, "movenum");
		pcChessBook._rulefirstsel = CGIMaker.GetJsonInt(ItemData, "firstcolor");
		pcChessBook._date = CGIMaker.GetJsonString(ItemData, "endtime");
		pcChessBook._desc = CGIMaker.GetJsonString(ItemData, "title");
		pcChessBook.isFavorate = (CGIMaker.GetJsonInt(ItemData, "favorite") != 0);
		pcChessBook.clienttype = CGIMaker.GetJsonInt(ItemData, "clienttype");
		pcChessBook.commenttype = CGIMaker.GetJsonInt(ItemData, "commenttype");
		// For a side whose country code is not 86, the display nickname is replaced by the
		// username. For example, whitecountry 1 shows whiteenname instead of whitenick.
		if (pcChessBook._blackCountry != 86)
		{
			pcChessBook._blackNickname = pcChessBook._blackUsername;
		}
		if (pcChessBook._whiteCountry != 86)
		{
			pcChessBook._whiteNickname = pcChessBook._whiteUsername;
		}
	}

	/// <summary>
	/// Posts a form that asks for one entry (fetchnum 1), with the user's own uid as both source
	/// and destination. On success it stores the record's details in AppData, then asks the native
	/// service to download that record.
	/// </summary>
	private IEnumerator GetChessList(string url)
	{
		Log.Info("chess url=" + url);
		WWWForm form = new WWWForm();
		string uid = SingletonBase<AppData>.instance.PCUid.ToString();
		Debug.Log("uid" + uid);
		form.AddField("type", 1);
		form.AddField("fetchnum", 1);
		form.AddField("srcuid", uid);
		form.AddField("dstuid", uid);
		Log.Info("gameuin=" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).playerUin.ToString());
		Dictionary<string, string> headers = new Dictionary<string, string>();
		// Quotes are stripped from the Content-Type that the form generates before it is sent as a
		// custom header.
		string contentType = form.headers["Content-Type"] as string;
		contentType = contentType.Replace("\"", string.Empty);
		headers["Content-Type"] = contentType;
		headers["referer"] = "http://www.vendor.example";
		WWW chess = new WWW(url, form.data, headers);
		Log.Info(" GameView GetChessList requestUrl : " + url + "?" + System.Text.Encoding.UTF8.GetString(form.data));
		// Yielding the WWW suspends the coroutine until the request completes. A StopCoroutine
		// from the ring callback ends it at this point.
		yield return chess;
		if (chess.error == null)
		{
			string chesslistStr = System.Text.Encoding.UTF8.GetString(chess.bytes);
			Log.Info("chesslist str=" + chesslistStr);
			Dictionary<string, object> jsonobjs = MiniJSON.Json.Deserialize(chesslistStr) as Dictionary<string, object>;
			// Only a result of 0 counts as success. Any other value shows the retry message.
			int reslut = CGIMaker.GetJsonInt(jsonobjs, "result");
			if (reslut == 0)
			{
				List<object> list = CGIMaker.GetJsonList(jsonobjs, "chesslist");
				PCChessBook chessbook = new PCChessBook();
				// Each entry overwrites the same book object, so the fields stored below come from
				// the last entry. An empty list leaves the newly constructed book unchanged, and
				// that book is still stored and requested.
				for (int i = 0; i < list.Count; i++)
				{
					Dictionary<string, object> ItemData = list[i] as Dictionary<string, object>;
					this.ChangeChees(ItemData, chessbook);
				}
				SingletonBase<AppData>.instance.DownChessBookId = chessbook._id.ToString();
				SingletonBase<AppData>.instance.SetChessGameType((int)chessbook._gameType);
				PCChessBookPlayerInfo info = new PCChessBookPlayerInfo();
				info.blackName = chessbook._blackNickname;
				info.blackUid = chessbook._black_uid;
				info.whiteName = chessbook._whiteNickname;
				info.whiteUid = chessbook._white_uid;
				info.clienttype = chessbook.clienttype;
				SingletonBase<AppData>.instance.SetPCChessBookPlayerInfo(info);
				SingletonBase<PCChessBookManager>.instance.commenttype = chessbook.commenttype;
				SingletonBase<AppData>.instance.SetRecordChessRoomType(chessbook.commenttype);
				// Points of -1, -2 or -3 are kept as the recorder result. Any other value,
				// including a positive score, becomes 0.
				if (chessbook._points == -2)
				{
					SingletonBase<AppData>.instance.Chess_Recoder_Result = -2;
				}
				else if (chessbook._points == -3)
				{
					SingletonBase<AppData>.instance.Chess_Recoder_Result = -3;
				}
				else if (chessbook._points == -1)
				{
					SingletonBase<AppData>.instance.Chess_Recoder_Result = -1;
				}
				else
				{
					SingletonBase<AppData>.instance.Chess_Recoder_Result = 0;
				}
				Log.Info(" chessbook chessId: " + chessbook._id.ToString());
				// Uses the same allocate, marshal, send and free sequence as SendLeaveRoomRequest.
				// IsFupan is set only after the download request has been handed on.
				U2TMsgCGIReq cmd = CGIMaker.DownPlayerChessBook(chessbook._id.ToString());
				int nDataLen = Marshal.SizeOf(cmd);
				IntPtr pstCmd = Marshal.AllocHGlobal(nDataLen);
				Marshal.StructureToPtr(cmd, pstCmd, false);
				int nResult = TSDKService.OnTSDKMessage(nDataLen, pstCmd);
				Marshal.FreeHGlobal(pstCmd);
				SingletonBase<AppData>.instance.IsFupan = true;
			}
			else
			{
				MessageBox.ShowBox("拉取棋谱列表失败，请稍后重试");
				Log.Info("GameView GetChessList chess.error: " + chess.error);
			}
		}
		else
		{
			MessageBox.ShowBox("拉取棋谱列表失败，请稍后重试");
		}
		yield break;
	}

	/// <summary>
	/// Builds the judged result text. Color 1 names black as the winner for types 1, 3 and 6, but
	/// white as the loser for types 2 and 7. For example, type 1 with color 2 and points 3.5 gives
	/// a white win by 3.5 points. Types with no case, such as 5 or 8, leave the text empty.
	/// </summary>
	private string showAdminJudge(int type, int color, float points, int winner)
	{
		Log.Info("GameView GameReusult type: " + type);
		string resultText = string.Empty;
		switch (type)
		{
		case 1:
			if (color == 1)
			{
				resultText = "黑 胜  " + points + " 目  ";
			}
			else
			{
				resultText = "白 胜  " + points + " 目  ";
			}
			break;
		case 2:
			if (color == 1)
			{
				resultText = "白 超 时 负  ";
			}
			else
			{
				resultText = "黑 超 时 负  ";
			}
			break;
		case 3:
			if (color == 1)
			{
				resultText = "黑 中 盘 胜 ";
			}
			else
			{
				resultText = "白 中 盘 胜 ";
			}
			break;
		case 4:
			if (color == 1)
			{
				resultText = "和棋";
			}
			else
			{
				resultText = "和棋";
			}
			break;
		case 6:
			if (color == 1)
			{
				resultText = "黑 胜  " + points + " 目  ";
			}
			else
			{
				resultText = "白 胜  " + points + " 目  ";
			}
			break;
		case 7:
			if (color == 1)
			{
				resultText = "白 掉 线 负 ";
			}
			else
			{
				resultText = "黑 掉 线 负  ";
			}
			break;
		}
		// A winner of 0 forces the draw text for every type except 8, replacing whatever the
		// switch produced.
		if (winner == 0 && type != 8)
		{
			resultText = "和棋";
		}
		return resultText;
	}

	/// <summary>
	/// Cancels the pending name-based matching animation calls so they cannot fire after the
	/// matching UI has been hidden.
	/// </summary>
	private void MatchingAinOver()
	{
		base.CancelInvoke("gradualHideMatchingAni");
		base.CancelInvoke("MatchingAniTips");
		this.MatchingAniSwitch(false);
		this.matchingAlpha.enabled = false;
		this.matchingAlpha.PlayReverse();
		this.matchingOver = false;
		if (this.libTimeBox != null)
		{
			this.libTimeBox.SetActive(false);
		}
		this.MatchingMaskObj.SetActive(false);
	}

	/// <summary>
	/// Entry point for the end-of-game event. It stores the result for later delayed calls, marks
	/// the game as ended and chooses one display path. The chat, confirm-bar and voice cleanup at
	/// the end runs right away on every path, even when the result display is delayed.
	/// </summary>
	public void OnGameResult(IEvent evt)
	{
		Log.Info(" GameView OnGameResult");
		this.gameResult = (GameResult)evt.data;
		GameView.g_GameStatus = GameView.GameStatus.GameIsEnd;
		GameView.GameIsBegin = false;
		this.inGameOver = true;
		this.continueEvetState = false;
		this.DanGap = false;
		this.counterPrefab.SetActive(false);
		this.MatchingAinOver();
		// DanGap is set only in room type 2 when the two players' current dan differ by two or
		// more. For example, 5 and 3 differ by 2 and set it, while 5 and 4 do not.
		// playerWinLoseData must hold at least two entries.
		if (SingletonBase<AppData>.instance.GetRoomType() == 2 && Math.Abs(this.gameResult.playerWinLoseData[0].nCurDan - this.gameResult.playerWinLoseData[1].nCurDan) >= 2)
		{
			this.DanGap = true;
		}
		Log.Info(string.Concat(new object[]
		{
			"CounBool: ",
			this.CounBool,
			"gameResult.adminJudge: ",
			this.gameResult.adminJudge,
			"gameResult.reason: ",
			this.gameResult.reason,
			" gameResult.color: ",
			this.gameResult.color,
			" gameResult.points: ",
			this.gameResult.points,
			" gameResult.winner: ",
			this.gameResult.winner
		}));
		// The order of checks matters. CounBool overrides everything else and delays the result by
		// three seconds. Judged results use the admin text except for reasons 2, 7 and 8. Reasons
		// 3 and 7 show a message first, and anything else shows the result at once.
		if (this.CounBool)
		{
			base.Invoke("OnGameResultEvent", 3f);
		}
		else if (this.gameResult.adminJudge == 1 && this.gameResult.reason != 8 && this.gameResult.reason != 7 && this.gameResult.reason != 2)
		{
			Log.Info(" GameResult adminJudge");
			this.loadGMUIRSP(this.showAdminJudge(this.gameResult.reason, this.gameResult.color, this.gameResult.points, this.gameResult.winner), true);
		}
		else if (this.gameResult.reason == 3)
		{
			this.OnGvieUpAndDropsEvent("对方投子认输", true);
		}
		else if (this.gameResult.reason == 7)
		{
			this.OnGvieUpAndDropsEvent("对方断线判负", false);
		}
		else
		{
			this.OnGameResultEvent();
		}
		this.chatView.GameChatClear();
		this.ChatBg.SetActive(false);
		this.topOtherConfirm.SetActive(false);
		this.topConfirm.SetActive(false);
		this.GCloudVoiceViewQuitRoom();
	}

	/// <summary>
	/// The message is shown first only when winner is 1. The modal box waits for its button and
	/// then adds 0.5 seconds. The tip stays for 1.5 seconds, and the result follows after the same
	/// 1.5 seconds. Any other winner shows the result at once without the message.
	/// </summary>
	private void OnGvieUpAndDropsEvent(string content, bool useModalBox)
	{
		if (this.gameResult.winner == 1)
		{
			if (useModalBox)
			{
				GlobalBox.OnShowGameUI(content, delegate(GlobalBox.EnumButtonClick a)
				{
					base.Invoke("OnGameResultEvent", 0.5f);
					return true;
				}, GlobalBox.EnumBoxType.OK, "[3b5851]");
			}
			else
			{
				MessageBox.ShowBoxCopy(base.gameObject, content, BaseBox.EnumBoxType.Tip, 0, false, 1.5f, null);
				base.Invoke("OnGameResultEvent", 1.5f);
			}
		}
		else
		{
			this.OnGameResultEvent();
		}
	}

	/// <summary>
	/// Reports the trend, counter and give-up click counts before zeroing them, so moving the
	/// resets above the dispatches would report zeros. It then restores per-room state for the next
	/// game and fills the result panel from the playerWinLoseData entry at gameResult.index.
	/// </summary>
	private void OnGameResultPlayerInfoShow()
	{
		Log.Info("OnGameResultPlayerInfoShow  start");
        base.dispatcher.Dispatch(GameViewEvent.ReportingReq, new RsportingData(RenviNor.USER_EPORTED.EPORTED_TREND_CLICK, SingletonBase<AppData>.instance.GetRepotingDataSnsSubType(), this.TrendCount));
        base.dispatcher.Dispatch(GameViewEvent.ReportingReq, new RsportingData(RenviNor.USER_EPORTED.EPORTED_COUNTER_CLICK, SingletonBase<AppData>.instance.GetRepotingDataSnsSubType(), this.OnCounterCount));
        base.dispatcher.Dispatch(GameViewEvent.ReportingReq, new RsportingData(RenviNor.USER_EPORTED.EPORTED_GIVEUP_CLICK, SingletonBase<AppData>.instance.GetRepotingDataSnsSubType(), this.SkipRoundCount));
		SingletonBase<AppData>.instance.SetRoomLockedState(0);
		SingletonBase<AppData>.instance.GetChessRest();
		SingletonBase<AppData>.instance.SetTelecast(true);
		this.OnOffLineState(true);
		// The offline flag is cleared and its timer is set back to 180.
		this.offLine = false;
		this.offTimer = 180f;
		this.StartState = 1;
		this.TrendCount = 0;
		this.OnCounterCount = 0;
		this.SkipRoundCount = 0;
		SingletonBase<AppData>.instance.SetSitDownState(true);
		this.userExitState = false;
		BaseBox.Destroy();
		PutStoneView.Instance.HideLastPieceComponent();
		this.GameResultRefreshBoard();
		this.EraseJudgeView();
		UISprite qiliInfoSprite = base.transform.Find("CombatResult/CombatTypeLabel/qiliInfo").GetComponent<UISprite>();
		// A common room with room type 2 shows money. Every other case shows the QiLi value, plus
		// the money delta in a separate label.
		if (GameView.CurrentGameType == GameView.GameRoomType.Common && SingletonBase<AppData>.instance.GetRoomType() == 2)
		{
			// A negative current amount is shown as 0.
			if (this.gameResult.playerWinLoseData[this.gameResult.index].llCurMoney >= 0L)
			{
				qiliInfoSprite.transform.Find("Label").GetComponent<UILabel>().text = this.gameResult.playerWinLoseData[this.gameResult.index].llCurMoney.ToString();
			}
			else
			{
				qiliInfoSprite.transform.Find("Label").GetComponent<UILabel>().text = "0";
			}
			if (this.gameResult.playerWinLoseData[this.gameResult.index].llDeltaMoney >= 0L)
			{
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().text = this.gameResult.playerWinLoseData[this.gameResult.index].llDeltaMoney.ToString();
				qiliInfoSprite.spriteName = "gold";
				qiliInfoSprite.width = 35;
				qiliInfoSprite.height = 36;
				// With reason 10, a winner of 2 gets the down marker and the same color as a loss
				// even though the delta is not negative. Winner 1 and all other reasons get the up
				// marker.
				if (this.gameResult.reason == 10 && this.gameResult.winner == 1)
				{
					qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.7882353f, 0.49019608f, 0.54509807f, 1f);
					qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "UpMask";
				}
				else if (this.gameResult.reason == 10 && this.gameResult.winner == 2)
				{
					qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.44705883f, 0.67058825f, 0.5372549f, 1f);
					qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "downMark";
				}
				else
				{
					qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.7882353f, 0.49019608f, 0.54509807f, 1f);
					qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "UpMask";
				}
			}
			else
			{
				// A negative delta is shown as its absolute value with the down marker. For
				// example, -30 is shown as 30.
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().text = (-this.gameResult.playerWinLoseData[this.gameResult.index].llDeltaMoney).ToString();
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.44705883f, 0.67058825f, 0.5372549f, 1f);
				qiliInfoSprite.spriteName = "gold";
				qiliInfoSprite.width = 35;
				qiliInfoSprite.height = 36;
				qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "downMark";
			}
			// The money layout places the sprite, the value and the delta at fixed offsets. The
			// QiLi branch leaves these positions as they were.
			qiliInfoSprite.transform.localPosition = new Vector3(0f, -105f, 0f);
			qiliInfoSprite.transform.Find("Label").transform.localPosition = new Vector3(90f, 0f, 0f);
			qiliInfoSprite.transform.Find("Up").localPosition = new Vector3(160f, 0f, 0f);
		}
		else
		{
			qiliInfoSprite.gameObject.SetActive(true);
			base.transform.Find("CombatResult/CombatTypeLabel/moneyInfo").gameObject.SetActive(true);
			if (this.gameResult.playerWinLoseData[this.gameResult.index].iCurQiLi >= 0)
			{
				qiliInfoSprite.transform.Find("Label").GetComponent<UILabel>().text = this.gameResult.playerWinLoseData[this.gameResult.index].iCurQiLi.ToString();
			}
			else
			{
				qiliInfoSprite.transform.Find("Label").GetComponent<UILabel>().text = "0";
			}
			if (this.gameResult.playerWinLoseData[this.gameResult.index].iDeltaQiLi >= 0)
			{
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().text = this.gameResult.playerWinLoseData[this.gameResult.index].iDeltaQiLi.ToString();
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.7882353f, 0.49019608f, 0.54509807f, 1f);
				qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "UpMask";
			}
			else
			{
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().text = (-this.gameResult.playerWinLoseData[this.gameResult.index].iDeltaQiLi).ToString();
				qiliInfoSprite.transform.Find("Up/Label").GetComponent<UILabel>().color = new Color(0.44705883f, 0.67058825f, 0.5372549f, 1f);
				qiliInfoSprite.transform.Find("Up").GetComponent<UISprite>().spriteName = "downMark";
			}
			base.transform.Find("CombatResult/CombatTypeLabel/moneyInfo/Label").GetComponent<UILabel>().text = this.gameResult.playerWinLoseData[this.gameResult.index].llDeltaMoney.ToString();
		}
		// While the chat panel's grandparent object is active, the chat button handler is called
		// once more.
		if (this.chatGrid.transform.parent.parent.active)
		{
			this.OnChatButtonClick();
		}
		Log.Info("OnGameResultPlayerInfoShow  end");
	}

	/// <summary>
	/// Runs either directly or through a name-based Invoke, and reads the stored gameResult, so
	/// OnGameResult must have set that field first.
	/// </summary>
	private void OnGameResultEvent()
	{
		this.OnGameResultPlayerInfoShow();
		// The result panel flag and both anti-addiction tips are skipped only when winner is 0 and
		// reason is 8. The four-argument OnGameResult overload then runs in every case.
		if (this.gameResult.winner != 0 || this.gameResult.reason != 8)
		{
			this.ResultPanelShow = true;
			GlobalView.Instance.AntiAddictionTip1();
			GlobalView.Instance.AntiAddictionTip2();
		}
		this.OnGameResult(this.gameResult.reason, this.gameResult.color, this.gameResult.points, this.gameResult.winner);
	}
}
