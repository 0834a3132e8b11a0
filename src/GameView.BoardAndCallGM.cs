/*
 * Keeps the main Go board, the player clocks and the call-GM panels of the game scene in step with
 * the room state held by sellalia.RoomManage. RefreshBoard reads the main chessboard, rebuilds it
 * when asked, and updates the turn, capture, round and menu displays. It then passes a 19 by 19
 * cell grid to ShareBoard for drawing. DrawPiece and DrawLastViewTag create stone prefabs and move
 * one shared last-move marker and countdown label onto the newest stone. ShowGameTime advances the
 * room clock, draws both players' times and plays countdown cues, and in AI games it dispatches a
 * timeout result. OnUserExit uses several room flags to decide whether to leave, rematch or do
 * nothing, and the call-GM flow runs from CallWebMasterClick through the tab handlers to
 * ConfirmCallClick, which applies a per-size enable flag and a 60 second cooldown.
 */
using System.Collections;
using System.Collections.Generic;
using RenviNor;
using UnityEngine;
using System;
using strange.extensions.dispatcher.eventdispatcher.api;

public partial class GameView : EventViewSceneBase
{
    // 初始化
    #region 对外接口实现

    public void RefreshBoard(IEvent evt = null)
    {
        // Nothing is touched until the game has begun, so once OnUserExit clears GameIsBegin every
        // refresh event returns here at once.
        Log.Warning("GameView RefreshBoard start");
        if (!GameIsBegin)
        {
            return;
        }
        
        PutStone data;
        // A missing event or payload becomes a full rebuild with zero coordinates, so passing
        // nothing forces a complete redraw.
        if (evt == null || evt.data == null)
        {

            data = new PutStone(0, 0, 0, 0, PutStoneViewType.REBUILD);
        }
        else
        {
            data = (PutStone)evt.data;
            Log.Info("GameView RefreshBoard putstone x: "+data.x+" y: "+data.y+" color: "+data.color+" refreshType: "+data.bRefreshType+" playerId: "+data.playerId);
        }

        Log.Info ("RefreshBoard bRefreshType: " + data.bRefreshType);

        // A rebuild regenerates the board from the stored piece data and hides the last-move
        // marker, so the marker does not stay on a stone from the old layout.
        if (data.bRefreshType == PutStoneViewType.REBUILD)
        {
            sellalia.ChessData cdata = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN);
            // 重新绘制界面
            cdata.GetBoardData().Regenerate(cdata.GetPieceData(), true);
            EraseLastViewTag();
        }

        // The turn indicator, the confirm bars, captures, the round number and the menu state are
        // updated for every refresh type, SELF_REMOTE included.
        sellalia.StoneColor currStone = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).currStone();
        SetPlayerTurn((int)currStone);

        if (g_GameStatus == GameStatus.GameIsEnd)
        {

            // When the game has ended, both confirm bars are hidden instead of being recoloured
            // for the side to move.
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
        // SELF_REMOTE stops here, with the status widgets refreshed but the board grid not redrawn
        // and no capture sound played.
        if (data.bRefreshType == PutStoneViewType.SELF_REMOTE)
        {
            return;
        }
        // 重绘制生成盘面
        sellalia.BoardSize size = sellalia.BoardSize.BS_19;
        sellalia.BoardCell[,] data1 = new sellalia.BoardCell[19, 19];
        sellalia.StoneColor color = sellalia.StoneColor.SC_NONE;

        sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).boardData().GetData(ref size, ref data1, ref color);

        int roundNum = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).boardData()._currRound;

        // Only the count of this list is used below, as the argument to PlayEatPieceSoundEffect;
        // an empty list passes 0.
        List<sellalia.SetPiece> piecelist = new List<sellalia.SetPiece>();
        sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).boardData().GetTakenData(ref piecelist);


        // The user's sound setting is pushed to ShareBoard before the redraw and capture-sound
        // calls that follow.
        ShareBoard.Instance.SetPieceSoundEffectState(setXml.m_bSoundPlayer);

        ShareBoard.Instance.RefreshBoard(
            data1,
            size,
            false,
            sellalia.RoomManage.getRoomInstance().GetBoardOpStatus()._startRound,
            roundNum,
            setXml.m_HandleNumberPlayer,
            setXml.m_PlayerNumber
             );
        ShareBoard.Instance.PlayEatPieceSoundEffect((uint)piecelist.Count);

        Log.Info("RefreshBoard trendShow:" + trendShow);

        // Any refresh closes an open trend panel. It erases the judge view, hides the trend
        // widgets, restores both player panels and clears trendShow, so this block runs once for
        // each time the panel is opened.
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
            TrendBtnClose.gameObject.SetActive(false) ;
            trendShow = false;
            Log.Info("RefreshBoard  trendShow end.");
        }
        Log.Info("RefreshBoard end");
    }

    /// <summary>
    /// Shows the chat background and rebuilds the chat list every time it is opened.
    /// </summary>
    public void Discuss(GameObject go = null)
    {
        ChatBg.SetActive(true);
        chatView.InitChatList();
    }

    #endregion

    // 提示消息框
    #region 快捷操作接口

    //退出用户处理,玩家退出后直接弹出匹配框架
    public void OnUserExit(IEvent evt)
    {
        // Exit events that arrive outside the room scene are ignored, so no boxes open and no
        // sit-down is scheduled in other scenes.
        if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/RoomScene")
        {
            Log.Info(" OnUserExit      SceneManager.Instance.CurrentSceneName: " + SceneManager.Instance.CurrentSceneName);
            return;
        }

        T2UMsgUserExit msg = (T2UMsgUserExit)evt.data;

        Log.Info("user exit playerId " + (msg.playerId == PlayerDataMgr.GetInstance().GetSelfPlayerId()));
        // userExitState is set for every exit handled past this point, including those where a
        // branch below returns early.
        userExitState = true;

        // When ContinueCountOverTime is set, no branch runs and control falls through to the flag
        // reset at the end.
        if (ContinueCountOverTime)
        { 
        }
        else if (PlayerDataMgr.GetInstance().GetSelfPlayerId() != msg.playerId)
        {
            Log.Info("OnUserExit showtype___" + GlobalView.curDateInfo.showtype);
            Log.Info("OnUserExit roomType___" + GlobalView.Instance.roomType);
            // && binds before ||, so this returns when the game is already over, or when a Common
            // room has a valid result. Either way the flag reset at the end is skipped.
            if (ResultInvalid == false && CurrentGameType == GameRoomType.Common || inGameOver == true)
            {
                return;
            }
            // Room types 1 and 2 during a negotiation show a tip and leave one second later.
            // Invoke and CancelInvoke find methods by name, so renaming RuleRsp,
            // LeaveToDanRemouldScene or DelaySitDown would make these calls silently do nothing.
            if ((SingletonBase<AppData>.instance.GetRoomType() == 1 || SingletonBase<AppData>.instance.GetRoomType() == 2) && IsNegotiate == true)
            {
                CancelInvoke("RuleRsp");
                MessageBox.ShowBoxCopy(gameObject, "协商失败", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
                Invoke("LeaveToDanRemouldScene", 1.0f); 
            }
            else if (continueEvetState == true)
            {
                // This branch and the next two do the same thing: cancel the pending RuleRsp,
                // reopen the matching view, sit down again after one second and show the waiting
                // tip. The conditions are checked in order.
                CancelInvoke("RuleRsp");
                NCombatMatchingView.ShowCombatView();
                Invoke("DelaySitDown", 1.0f);
                WaitShowLeaveMsg();//弹出等待提示界面             
            }
            else if (inGameOver == false && isReconOver == false)
            {
                CancelInvoke("RuleRsp");
                NCombatMatchingView.ShowCombatView();
                Invoke("DelaySitDown", 1.0f);
                WaitShowLeaveMsg();//弹出等待提示界面             
            }
            else if (GlobalView.curDateInfo.showtype == 10 && GlobalView.Instance.roomType == ApolloIntoRoomType.ApolloIntoRoom)
            {
                // This branch is reached only with isReconOver set, because inGameOver already
                // returned above. It applies when showtype is 10 and the room was entered as
                // ApolloIntoRoom.
                CancelInvoke("RuleRsp");
                NCombatMatchingView.ShowCombatView();
                Invoke("DelaySitDown", 1.0f);
                WaitShowLeaveMsg();//弹出等待提示界面             
            }
        }

        //退出的用户是自己
        else
        {
            // The self-exit path starts with the same early return as the other-player path,
            // written with the operands swapped.
            if (inGameOver == true || ((CurrentGameType == GameRoomType.Common) && ResultInvalid == false))
            {
                return;
            }
            if ((SingletonBase<AppData>.instance.GetRoomType() == 1 || SingletonBase<AppData>.instance.GetRoomType() == 2) && IsNegotiate == true)
            {
                CancelInvoke("RuleRsp");
                MessageBox.ShowBoxCopy(gameObject, "协商失败", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
                Invoke("LeaveToDanRemouldScene", 1.0f);
            }
            else if (continueEvetState == true)
            {
                CancelInvoke("RuleRsp");
                NCombatMatchingView.ShowCombatView();
                Invoke("DelaySitDown", 1.0f);
                WaitShowLeaveMsg();//弹出等待提示界面             
            }
            else if (CurrentGameType == GameRoomType.Common && ((int)(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).seatId) == -1))
            {
                // This is the case the log calls a system request to leave: a Common room whose
                // view seat 1 player has seatId -1. Pressing OK dispatches BackSceneClk and loads
                // the friend room list, and the return skips the flag reset.
                Log.Info("GameView seatId: -1 system requir player leave!");
                // Any open box is destroyed first, so this modal does not stack on another one.
                BaseBox.Destroy();
                CancelInvoke("RuleRsp");
                MessageBox.ShowBox(gameObject, "提示", "“长时间没操作，系统请您离开！",
                delegate(BaseBox.EnumButtonClick result)
                {
                    dispatcher.Dispatch(GameViewEvent.BackSceneClk);
                    SceneManager.Instance.CreatScene("ScenePrefab/FriendRoomListScene");
                    return true;
                }
                , BaseBox.EnumBoxType.OK, 0);
                return;
            }
            else if (GameIsBegin == false && isReconOver == false)
            {
                // A self-exit before the game began and with no finished reconnect goes back to
                // matching. If no branch matches, nothing is shown and only the flags below are
                // reset.
                CancelInvoke("RuleRsp");
                NCombatMatchingView.ShowCombatView();
                Invoke("DelaySitDown", 1.0f);
                WaitShowLeaveMsg();//弹出等待提示界面             
            }
        }

        // Reached by every path that did not return early. Clearing GameIsBegin makes RefreshBoard
        // return at once until a new game starts.
        IsNegotiate = false;
        GameIsBegin = false;
    }

    /// <summary>
    /// Run by name through Invoke one second after an exit, so the sit-down is dispatched after the
    /// matching view has been shown.
    /// </summary>
    void DelaySitDown()
    {
        dispatcher.Dispatch(GameViewEvent.SitDownClk);
    }

    /// <summary>
    /// Instantiates a stone prefab as a child of parent, at parent's position, and names it strName
    /// plus "_1". A 9-line board uses the big prefabs and a larger scale, and every other size uses
    /// the normal ones. SC_NONE, or any other colour, returns without creating anything.
    /// </summary>
    public void DrawPiece(GameObject parent, sellalia.StoneColor color, string strName, bool IsLastRound = false)
    {
        GameObject prefabitem;
        if (color == sellalia.StoneColor.SC_BLACK)
        {
            if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
            {
                prefabitem = BigBlackqizi;
            }
            else
            {
                prefabitem = Blackqizi;
            }
            
        }
        else if (color == sellalia.StoneColor.SC_WHITE)
        {
            if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
            {
                prefabitem = BigWhiteqizi;
            }
            else
            { 
                prefabitem = Whiteqizi;
            }
        }
        else
        {
            return;
        }
        if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
        {
            GameObject temp = Instantiate(prefabitem, parent.transform.position, Quaternion.identity) as GameObject;
            temp.transform.parent = parent.transform;
            temp.transform.position = new Vector3(parent.transform.position.x, parent.transform.position.y, parent.transform.position.z);
            temp.transform.localScale = new Vector3(0.0065f, 0.005842001f, 1);
            temp.name = strName + "_1";
            //这里判断是否画最后一个棋子的角标
            if (IsLastRound)
            {
                // The marker is erased and then redrawn, so DrawLastViewTag moves the single
                // shared marker onto the new stone and activates it again.
                EraseLastViewTag();
                DrawLastViewTag(temp, color, 9);
            }
        }
        else
        {
            GameObject temp = Instantiate(prefabitem, parent.transform.position, Quaternion.identity) as GameObject;
            temp.transform.parent = parent.transform;
            temp.transform.position = new Vector3(parent.transform.position.x, parent.transform.position.y, parent.transform.position.z);
            temp.transform.localScale = new Vector3(0.04f, 0.03595078f, 1);
            temp.name = strName + "_1";
            //这里判断是否画最后一个棋子的角标
            if (IsLastRound)
            {
                EraseLastViewTag();
                // For boards other than 9 lines the selected size is passed through;
                // DrawLastViewTag only tells 9 apart from everything else.
                DrawLastViewTag(temp, color, SingletonBase<AppData>.instance.m_SelectBoardSize);
            }
        }
    }

    /// <summary>
    /// Chooses, for the side to move, between a last-seconds counter and the usual last-move
    /// markers. The counter shows only when that side's main time is 0 and its period seconds are
    /// from 1 to 10. For example, black with _blackTimeLeft 0 and _blackCountdownLeft 7 hides the
    /// round number and the animation and draws "7" with index 1; white uses index 2.
    /// </summary>
    public void SetLastTenSecendCount()
    {
        sellalia.StoneColor newColor = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).currStone();
        if (newColor == sellalia.StoneColor.SC_BLACK)
        {
            if (sellalia.RoomManage.getRoomInstance().gameInfo()._blackTimeLeft == 0 && sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft <= 10 && sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft > 0)
            {
                ShareBoard.Instance.HideLastPieceRoundNum();
                ShareBoard.Instance.HideLastPieceAnmi();

                ShareBoard.Instance.DrawPieceCountLabel(1, sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft.ToString());
            }
            else
            {
                ShareBoard.Instance.HidePieceCountLabel();
                // At 0 seconds, above 10 seconds or with main time left, the label is hidden. The
                // round number comes back only for handle-number settings 1 and 2, and the
                // animation always comes back.
                if (setXml.m_HandleNumberPlayer == 1 || setXml.m_HandleNumberPlayer == 2)
                {
                    ShareBoard.Instance.ShowLastPiceceRoundNum();
                }
                ShareBoard.Instance.ShowLastPieceAnmi();
            }
        }
        else if (newColor == sellalia.StoneColor.SC_WHITE)
        {
            if (sellalia.RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft == 0 && sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft <= 10 && sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft > 0)
            {
                ShareBoard.Instance.HideLastPieceRoundNum();
                ShareBoard.Instance.HideLastPieceAnmi();

                ShareBoard.Instance.DrawPieceCountLabel(2, sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft.ToString());
            }
            else
            {
                ShareBoard.Instance.HidePieceCountLabel();
                if (setXml.m_HandleNumberPlayer == 1 || setXml.m_HandleNumberPlayer == 2)
                {
                    ShareBoard.Instance.ShowLastPiceceRoundNum();
                }
                ShareBoard.Instance.ShowLastPieceAnmi();
            }
        }
        else
        {
            // When neither colour is to move, the normal last-move markers are restored.
            ShareBoard.Instance.HidePieceCountLabel();
            if (setXml.m_HandleNumberPlayer == 1 || setXml.m_HandleNumberPlayer == 2)
            {
                ShareBoard.Instance.ShowLastPiceceRoundNum();
            }
            ShareBoard.Instance.ShowLastPieceAnmi();
        }
    }

    /// <summary>
    /// Moves two shared objects, a countdown label and the last-move triangle, onto parent, which
    /// is the newest stone. Each is created from Resources on first use only. After that it is
    /// reparented with zero local position and unit scale, so only one of each ever exists.
    /// </summary>
    private void DrawLastViewTag(GameObject parent, sellalia.StoneColor color, int boardSize = 19)
    {
        //这里做个缓存会有问题，会出现引用丢失的问题
        lastRoundPieceHandl = parent.transform.FindChild("Label").GetComponent<UILabel>();
        if (CountTenSecendHandle == null)
        {
            GameObject obj3 = Resources.Load<GameObject>("resPrefab/PieceCountLabel");
            CountTenSecendHandle = Instantiate(obj3, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        }
        CountTenSecendHandle.transform.parent = parent.transform;
        CountTenSecendHandle.transform.localPosition = new Vector3(0, 0, 0);
        CountTenSecendHandle.transform.localScale = new Vector3(1, 1, 1);

        CountTenSecendLabelHandle = CountTenSecendHandle.GetComponent<UILabel>();

        // The text is cleared on every move, so a count left on the previous stone does not carry
        // over.
        CountTenSecendLabelHandle.text = string.Empty;
        // Only 9-line boards enlarge the label. Nothing here resets the font size or dimensions
        // for other sizes, so values set earlier stay in place.
        if (boardSize == 9)
        {
            CountTenSecendLabelHandle.fontSize = 80;
            CountTenSecendLabelHandle.height = 190;
            CountTenSecendLabelHandle.width = 190;
        }

        // The label colour contrasts with the stone, white on black and black on white; SC_NONE
        // keeps the previous colour.
        if (color == sellalia.StoneColor.SC_BLACK)
        {
            CountTenSecendLabelHandle.color = Color.white;
        }
        else if (color == sellalia.StoneColor.SC_WHITE)
        {
            CountTenSecendLabelHandle.color = Color.black;
        }

        if (LastViewTag == null)
        {
            GameObject obj = Resources.Load<GameObject>("resPrefab/latestTriangle");
            LastViewTag = Instantiate(obj, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        }
        LastViewTag.transform.parent = parent.transform;
        LastViewTag.transform.localPosition = new Vector3(0, 0, 0);
        LastViewTag.transform.localScale = new Vector3(1, 1, 1);

        // The sprite depends on three inputs. A non-zero handle-number setting gives red or blue
        // triangles, zero gives white or black ones, and a 9-line board uses the big variants. For
        // example, setting 0 on a 19-line board with a black stone picks whiteTriangleRight.
        if (setXml.m_HandleNumberPlayer != 0)
        {
            if (boardSize == 9)
            {
                if (color == sellalia.StoneColor.SC_BLACK)//黑子
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "bigRedTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
                else if (color == sellalia.StoneColor.SC_WHITE)
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "bigBlueTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
            }
            else
            {
                if (color == sellalia.StoneColor.SC_BLACK)//黑子
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "redTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
                else if (color == sellalia.StoneColor.SC_WHITE)
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "blueTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
            }
        }
        else
        {
            if (boardSize == 9)
            {
                if (color == sellalia.StoneColor.SC_BLACK)//黑子
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "bigWhiteTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
                else if (color == sellalia.StoneColor.SC_WHITE)
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "bigBlackTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
            }
            else
            {
                if (color == sellalia.StoneColor.SC_BLACK)//黑子
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "whiteTriangleRight";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
                else if (color == sellalia.StoneColor.SC_WHITE)
                {
                    LastViewTag.GetComponent<UISprite>().spriteName = "blackTriangle";
                    LastViewTag.GetComponent<UISprite>().MakePixelPerfect();
                    LastViewTag.GetComponent<UISprite>().depth = 10;
                }
            }
        }
        // The marker is activated even for SC_NONE, in which case it keeps the sprite from the
        // previous call.
        LastViewTag.SetActive(true);
    }

    /// <summary>
    /// Only hides the marker; the instance is kept so that DrawLastViewTag can reuse it.
    /// </summary>
    public void EraseLastViewTag()
    {
        if (LastViewTag != null)
        {
            LastViewTag.SetActive(false);
        }
    }

    #endregion

    #region  呼叫网管面板
    private bool IfCompelCounter(BaseBox.EnumButtonClick result)
    {
        return true;
    }

    //呼叫网管响应
    void loadGMUIRSP(string result, bool IsGMJudge = true)
    {
        if ((null == transform.Find("CallWebMasterPanel")) || (null == transform.Find("CallWebMasterPanel(Clone)")))
        {
            // Builds the GM result panel under the UI root, showing page Bg2 instead of the
            // request page Bg. The confirm button runs OnGameResultEvent and then destroys the
            // panel, in the order the two delegates are added.
            UIRoot root = FindObjectOfType<UIRoot>();
            var go = (GameObject)Resources.Load("Prefabs/CallWebMasterPanel");
            GameObject callWebMaster = NGUITools.AddChild(root.transform.gameObject, go);

            callWebMaster.transform.Find("Bg").gameObject.SetActive(false);
            callWebMaster.transform.Find("Bg2").gameObject.SetActive(true);
            
            CallGMUIRspResult = callWebMaster.transform.Find("Bg2/di/result").GetComponent<UILabel>();
            CallGMUIRspIsGMJudge = callWebMaster.transform.Find("Bg2/di/Label").GetComponent<UILabel>();

            CallGMUIRspConfrim = callWebMaster.transform.Find("Bg2/di/confirm").GetComponent<UIButton>();
            EventDelegate.Add(CallGMUIRspConfrim.onClick, OnGameResultEvent);
            EventDelegate.Add(CallGMUIRspConfrim.onClick, () =>
            {
                Destroy(callWebMaster);
            });

            // When IsGMJudge is true the note says a GM decided the result; when it is false the
            // note says a forced system count decided it.
            if (IsGMJudge)
            {
                CallGMUIRspIsGMJudge.text = "（该结果由网管判定）";
            }
            else
            {
                CallGMUIRspIsGMJudge.text = "（该结果由系统强制点目判定）";
            }
            CallGMUIRspResult.text = result;
        }
    }

    /// <summary>
    /// 呼叫网管按钮被点击显示呼叫网管界面
    /// </summary>
    private void CallWebMasterClick()   //呼叫网管按钮点击时触发的函数
    {
        // Each click builds a new panel and rebinds the four button fields to it, so the tab
        // handlers act on the newest panel. The type defaults to WebMasterJudge, but the tab
        // sprites stay as the prefab has them until a tab is clicked.
        CallGMType = WebMasterTabStatus.WebMasterJudge;

        UIRoot root = FindObjectOfType<UIRoot>();
        var go = (GameObject)Resources.Load("Prefabs/CallWebMasterPanel");
        GameObject callWebMaster = NGUITools.AddChild(root.transform.gameObject, go);

        webMasterJudgeBtn = callWebMaster.transform.Find("Bg/di/webMasterJudge").GetComponent<UIButton>();
        uncivilizedWordsBtn = callWebMaster.transform.Find("Bg/di/uncivilizedWords").GetComponent<UIButton>();
        confirmCall = callWebMaster.transform.Find("Bg/confrimCall").GetComponent<UIButton>();
        closeCallBtn = callWebMaster.transform.Find("Bg/CloseButton").GetComponent<UIButton>();

        EventDelegate.Add(webMasterJudgeBtn.onClick, WebMasterJudgeClick);
        EventDelegate.Add(uncivilizedWordsBtn.onClick, UncivilizedWordsClick);
        // ConfirmCallClick is added before the destroy delegate, so it runs while the panel and
        // its button fields still exist. The close button destroys the panel without sending
        // anything.
        EventDelegate.Add(confirmCall.onClick, ConfirmCallClick);
        EventDelegate.Add(confirmCall.onClick, () =>
        {
            Destroy(callWebMaster);
        });
        EventDelegate.Add(closeCallBtn.onClick, () =>
        {
            Destroy(callWebMaster);
        });
    }

    /// <summary>
    /// 防止对网管的恶意拨打，呼叫网管后60s内无法再次计时
    /// </summary>
    private IEnumerator NextCallWebMasterClickCountDown()
    {
        // Started only when ConfirmCallClick passes its gate. Until it finishes, GMCanBeCalled
        // stays false and confirms for GM types return silently; stopping coroutines on this
        // object leaves the flag false.
        yield return new WaitForSeconds(60);
        GMCanBeCalled = true;
    }

    /// <summary>
    /// 呼叫网管的请求发送成功
    /// </summary>
    private void CallGMSend()
    {
        // Shows a tip box saying the call request was sent.
        MessageBox.ShowBoxCopy(gameObject, "呼叫请求已发送", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
    }
    //点击网管裁决按钮
    private void WebMasterJudgeClick()
    {
        // Switching tabs only changes CallGMType and the highlighting; nothing is sent until
        // confirm is pressed.
        CallGMType = WebMasterTabStatus.WebMasterJudge;
        WebMasterTableStatus(CallGMType);
    }

    //点击不文明行为按钮
    private void UncivilizedWordsClick()
    {
        CallGMType = WebMasterTabStatus.UncivilizedWords;
        WebMasterTableStatus(CallGMType);

    }

    //点击强制判定按钮
    public void CompelCounterClick()
    {
        // Clears the judge view before selecting the forced-count tab. Confirming this type skips
        // the enable flag and the cooldown.
        EraseJudgeView();
        CallGMType = WebMasterTabStatus.CompelCounter;
        WebMasterTableStatus(CallGMType);

    }

    //点击确认按钮
    private void ConfirmCallClick()
    {
        Log.Info(" GameView CallGMType: " + CallGMType);
        // GM call types need the enable flag for the current board size to equal 1: CallGM9luFlag
        // for 9, CallGM13luFlag for 13 and CallGMFlag for 19. Any other size, or a flag other than
        // 1, shows the not-yet-open tip. For example, a 13-line board with CallGM13luFlag 0 shows
        // the tip and sends nothing.
        if (CallGMType != WebMasterTabStatus.CompelCounter)
        {
            if (((SingletonBase<AppData>.instance.m_SelectBoardSize == 9) && (GameUrlConfigManager.GetInstance().CallGM9luFlag == 1))
                || ((SingletonBase<AppData>.instance.m_SelectBoardSize == 13) && (GameUrlConfigManager.GetInstance().CallGM13luFlag == 1))
                || ((SingletonBase<AppData>.instance.m_SelectBoardSize == 19) && (GameUrlConfigManager.GetInstance().CallGMFlag == 1)))
            {
                // The cooldown starts when the request is sent, so a second confirm within 60
                // seconds returns with no message.
                if (GMCanBeCalled)
                {
                    GMCanBeCalled = false;
                    StartCoroutine(NextCallWebMasterClickCountDown());
                }
                else
                {
                    return;
                }
            }
            else
            {
                MessageBox.ShowBoxCopy(gameObject, "网管工具暂未开启,敬请期待!", BaseBox.EnumBoxType.Tip, 0, false, 1.5f);
                return;
            }
        }
        // UncivilizedWords sends request code 1 and WebMasterJudge sends code 2. CompelCounter
        // goes to OnForceCountClick instead of CallGMReq.
        switch (CallGMType)
        {
            case WebMasterTabStatus.CompelCounter:
                {
                    OnForceCountClick();
                    break;
                }
            case WebMasterTabStatus.UncivilizedWords:
                {
                    CallGMReq(1);
                    break;
                }

            case WebMasterTabStatus.WebMasterJudge:
                {
                    CallGMReq(2);
                    break;
                }
            default:
                Log.Info("GameView  callGM  unhandle type: " + CallGMType);
                break;

        }
    }

    private void WebMasterTableStatus(WebMasterTabStatus status)
    {
        // The selected tab gets the liang sprite and the highlight label colour (176, 104, 55),
        // and the other tab gets normal and (13, 75, 22). CompelCounter sets both to normal. These
        // fields point at the last panel built by CallWebMasterClick, so that panel must exist.
        if (status == WebMasterTabStatus.WebMasterJudge)
        {
            webMasterJudgeBtn.normalSprite = "liang";
            uncivilizedWordsBtn.normalSprite = "normal";
            webMasterJudgeBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(176f / 255f, 104f / 255f, 55f / 255f, 1);
            uncivilizedWordsBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 22f / 255f, 1);
        }
        else if (status == WebMasterTabStatus.UncivilizedWords)
        {
            webMasterJudgeBtn.normalSprite = "normal";
            uncivilizedWordsBtn.normalSprite = "liang";
            webMasterJudgeBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 22f / 255f, 1);
            uncivilizedWordsBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(176f / 255f, 104f / 255f, 55f / 255f, 1);
        }
        else if (status == WebMasterTabStatus.CompelCounter)
        {
            webMasterJudgeBtn.normalSprite = "normal";
            uncivilizedWordsBtn.normalSprite = "normal";
            webMasterJudgeBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 22f / 255f, 1);
            uncivilizedWordsBtn.transform.Find("Label").GetComponent<UILabel>().color = new Color(13f / 255f, 75f / 255f, 22f / 255f, 1);
        }
    }

    #endregion
    // 内容获取
    #region 数据更新显示

    public void ShowRound()
    {
        // The label shows _currRound minus one, so a stored round of 5 displays "4" and a round of
        // 1 displays "0".
        int roundNum = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).boardData()._currRound;
        transform.Find("plBg/top/Title/Labelnumber").GetComponent<UILabel>().text = ((roundNum - 1).ToString());
        Log.Info("GameView ShowRound _currRound: " + roundNum);
    }

    public void ShowSystemTime(string strTime)
    {
        // Formats local time as two-digit hours and minutes inside NGUI bold tags, so 9:05 becomes
        // "[b]09:05[-]". The strTime argument is not read.
        transform.Find("plBg/Time").GetComponent<UILabel>().text = "[b]" + string.Format("{0:D2}", DateTime.Now.Hour) + ":" + string.Format("{0:D2}", DateTime.Now.Minute) + "[-]";
    }

    #endregion

    /// <summary>
    /// Runs only while the room reports a game in progress with its timer active. Each call
    /// advances the room clock, redraws both players' times, plays countdown cues for this user,
    /// and in AI games checks whether a side has timed out.
    /// </summary>
    public void ShowGameTime()
    {
        if (sellalia.RoomManage.getRoomInstance().gameInfo().isInGame() && sellalia.RoomManage.getRoomInstance().TimerActive())
        {
            // While ShowFirstStepFlag is set the piece count is shown and the last-seconds counter
            // is skipped. After that, the counter runs only if the m_bPieceCount setting is on.
            if (ShowFirstStepFlag)
            {
                ShowPlayerPieceCount();
            }
            //倒计时优化
            if (setXml.m_bPieceCount && ShowFirstStepFlag == false)
            {
                SetLastTenSecendCount();
            }

            // AI games use CountDown and all others use CountDownNotAuto. This runs before the
            // times are read below, so the values shown already include this tick.
            if (sellalia.RoomManage.getRoomInstance().gameInfo().rule().gameType() == sellalia.GameType.GT_AI)
            {
                sellalia.RoomManage.getRoomInstance().CountDown();
            }
            else
            {
                sellalia.RoomManage.getRoomInstance().CountDownNotAuto();
            }

            sellalia.StoneColor curr = sellalia.RoomManage.getRoomInstance().GetChessData(sellalia.ChessboardType.CT_MAIN).currStone();
            // Index 1 is black and 2 is white, the same indices DrawPieceCountLabel uses in
            // SetLastTenSecendCount.
            SetGameTime(1, sellalia.RoomManage.getRoomInstance().gameInfo()._blackTimeLeft, sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownCount, sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft, sellalia.RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
            SetGameTime(2, sellalia.RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft, sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount, sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft, sellalia.RoomManage.getRoomInstance().gameInfo().rule()._countdownTime);
            //自己的引用是否为零，倒计时引导
            int myTimeLeft = GetMyColor() == sellalia.StoneColor.SC_BLACK ? sellalia.RoomManage.getRoomInstance().gameInfo()._blackTimeLeft : sellalia.RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft;
            int myCountDownCount = GetMyColor() == sellalia.StoneColor.SC_BLACK ? sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownCount : sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount;
            // Cues play only on this user's turn, with main time used up and sound on.
            // g_dumiaocount holds the last count handled, so counts 3, 2 and 1 each play their
            // sound once; a tick sequence 3, 3, 2 plays StartCountdown and then Left2Countdown.
            // Reaching 0 only records the count.
            if (myTimeLeft <= 0 && IsMyTurn() && setXml.m_bSoundPlayer)
            {
                if (myCountDownCount == 3)
                {
                    if (myCountDownCount != g_dumiaocount)
                    {
                        ShareSounds.Instance.PlaySound(GameResPath.StartCountdown);
                        g_dumiaocount = myCountDownCount;
                    }
                }
                else if (myCountDownCount == 2)
                {
                    if (myCountDownCount != g_dumiaocount)
                    {
                        ShareSounds.Instance.PlaySound(GameResPath.Left2Countdown);
                        g_dumiaocount = myCountDownCount;
                    }
                }
                else if (myCountDownCount == 1)
                {
                    if (myCountDownCount != g_dumiaocount) //播放最后一次倒数提示音乐
                    {
                        ShareSounds.Instance.PlaySound(GameResPath.LastCountdown);
                        g_dumiaocount = myCountDownCount;
                    }
                }
                else if (myCountDownCount == 0)
                {
                    if (myCountDownCount != g_dumiaocount)
                    {
                        g_dumiaocount = myCountDownCount;
                    }
                }
            }

            // 本地征子围棋读秒倒计时结束，触发结算发送
            if (sellalia.RoomManage.getRoomInstance().gameInfo().rule().gameType() == sellalia.GameType.GT_AI)
            {
                sellalia.StoneColor Mycolor = sellalia.RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin());
                sellalia.StoneColor overTimeClor = sellalia.StoneColor.SC_NONE;
                int gameresult = 0;
                // White is checked first: white with no main time, at most one period and no
                // seconds left dispatches SC_BLACK. Otherwise the same test on black dispatches
                // SC_WHITE, and if both qualify SC_BLACK is sent. The dispatch happens on each
                // call while the condition holds.
                if ((sellalia.RoomManage.getRoomInstance().gameInfo()._whiteTimeLeft <= 0) && (sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownCount <= 1) && (sellalia.RoomManage.getRoomInstance().gameInfo()._whiteCountdownLeft <= 0))
                {
                    overTimeClor = sellalia.StoneColor.SC_BLACK;
                }
                else if ((sellalia.RoomManage.getRoomInstance().gameInfo()._blackTimeLeft <= 0) && (sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownCount <= 1) && (sellalia.RoomManage.getRoomInstance().gameInfo()._blackCountdownLeft <= 0))
                {
                    overTimeClor = sellalia.StoneColor.SC_WHITE;
                }

                if (Mycolor == overTimeClor)
                {
                    gameresult = 0;
                    
                }
                else
                {
                    gameresult = 1;
                }
                if (overTimeClor != sellalia.StoneColor.SC_NONE)
                {
                    dispatcher.Dispatch(GameViewEvent.AIGameResult, new GameResult(0, (int)overTimeClor, 0, 0, 2, 0, null));
                }
            }
        }
    }

}
