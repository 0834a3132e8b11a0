/*
 * Handles trial stone placement on the record-study board. A mouse press on the board starts trial
 * mode and shows a temporary stone, or a ban mark at an illegal point. Dragging moves that mark
 * every frame, and the four arrow buttons nudge it by one point. Release ends the drag and offers
 * a confirmation according to the XmlSetting options, and confirmClick commits the stone at
 * lastRow/lastCol. The press, drag, arrow and confirm paths all share lastRow/lastCol and the
 * static color, so each path must update them before the next one reads them.
 */
using UnityEngine;
using sellalia;
using LitJson;

public class Record_PutStoneView : BoardCheck
{
    /// <summary>
    /// Set in Awake so that other views can reach the live instance; it hides the base class's
    /// Instance.
    /// </summary>
    public static new Record_PutStoneView Instance = null;
    public static GameObject Temp;
    public static Vector2 dragsize;
    public XmlSetting setXml;

    UIButton confirmPutStoneButton;
    UIButton leftButton;
    UIButton rightButton;
    UIButton upButton;
    UIButton downButton;

    /// <summary>
    /// Public flag that no code in this class reads.
    /// </summary>
    public bool isStartClick = false;   //用于决定是否收取点击信息，在拖动时用到，防止拖动时收到点击。

    /// <summary>
    /// Set true by a press on the board and cleared on mouse release; while true, Update re-tracks
    /// the pointer every frame.
    /// </summary>
    bool canDrag = false;

    private void Awake()
    {
        Instance = this;
        setXml = XmlSetting.GetInstance();
    }

    // Use this for initialization
    void Start()
    {
        // Sets up the room type and board layer before the buttons are wired.
        SetRoomType(RoomType.ChessRcord);
        SetBoardLayer("Board");

        //确定试下的按钮
        confirmPutStoneButton = SceneManager.Instance.NowScene.transform.Find("RecordScene/studyRecord/BottomBarConfirmPutStone/confirm_put_stone").GetComponent<UIButton>();
        // EventDelegate.Set replaces any existing handlers, so Start can run again without
        // doubling the callbacks.
        EventDelegate.Set(confirmPutStoneButton.onClick, confirmClick);

        leftButton = SceneManager.Instance.NowScene.transform.Find("RecordScene/studyRecord/BottomBarConfirmPutStone/left").GetComponent<UIButton>();
        EventDelegate.Set(leftButton.onClick, onLeftButtonClick);

        rightButton = SceneManager.Instance.NowScene.transform.Find("RecordScene/studyRecord/BottomBarConfirmPutStone/right").GetComponent<UIButton>();
        EventDelegate.Set(rightButton.onClick, onRightButtonClick);

        upButton = SceneManager.Instance.NowScene.transform.Find("RecordScene/studyRecord/BottomBarConfirmPutStone/up").GetComponent<UIButton>();
        EventDelegate.Set(upButton.onClick, onUpButtonClick);

        downButton = SceneManager.Instance.NowScene.transform.Find("RecordScene/studyRecord/BottomBarConfirmPutStone/down").GetComponent<UIButton>();
        EventDelegate.Set(downButton.onClick, onDownButtonClick);
    }

    //画棋子
    void drawTempStone(int x, int y)
    {
        // Callers pass lastRow/lastCol as x/y, so the cross line and the stone land on the same
        // point.
        ShowCrossLine(lastRow, lastCol);
        if (CanPutStone(x, y))
        {
            Temp = DrawPiece(x, y, color);
            confirmBtnState(true);
        }
        else
        {
            DrawBan(lastRow, lastCol);
            confirmBtnState(false);
        }
    }

    void onLeftButtonClick()
    {
        // The old point gets a temporary stone only when it was legal; at an illegal point a ban
        // mark was drawn instead, and that point may hold a real stone.
        if (CanPutStone(lastRow, lastCol))
        {
            HideLastPiece();
        }

        HideBan();

        // The column is clamped at 0, so pressing left on the first column redraws the same point.
        lastCol -= 1;
        if (lastCol < 0)
        {
            lastCol = 0;
        }
        drawTempStone(lastRow, lastCol);
    }

    void onRightButtonClick()
    {
        if (CanPutStone(lastRow, lastCol))
        {
            HideLastPiece();
        }

        HideBan();

        lastCol += 1;
        // The column is clamped to the last index, e.g. on a board of size 19 with lastCol 18,
        // pressing right gives 19, which is clamped back to 18.
        if (lastCol > ShareBoard.Instance.GetBoardSize() - 1)
        {
            lastCol = ShareBoard.Instance.GetBoardSize() - 1;
        }
        drawTempStone(lastRow, lastCol);

    }

    void onUpButtonClick()
    {
        if (CanPutStone(lastRow, lastCol))
        {
            HideLastPiece();
        }

        HideBan();

        // Row 0 is the top edge, so "up" decreases the row and clamps at 0.
        lastRow -= 1;
        if (lastRow < 0)
        {
            lastRow = 0;
        }
        drawTempStone(lastRow, lastCol);

    }

    void onDownButtonClick()
    {
        if (CanPutStone(lastRow, lastCol))
        {
            HideLastPiece();
        }

        HideBan();

        lastRow += 1;
        // Same clamp as the right button, applied to rows.
        if (lastRow > ShareBoard.Instance.GetBoardSize() - 1)
        {
            lastRow = ShareBoard.Instance.GetBoardSize() - 1;
        }
        drawTempStone(lastRow, lastCol);

    }

    public void ResetConfirmState()
    {
        // Switches back to the Try bar only while trial mode is active; otherwise the bar is left
        // as it is.
        if(Record_GameView.Instance.isTry)
        {
            Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.Try);
        }
    }

    public static int lastX = -1;
    public static int lastY = -1;

    void SetLastXY(int x, int y)
    {
        lastX = x;
        lastY = y;
    }

    void HideBan()
    {
        ShareBoard.Instance.HideBan();
    }

    void DrawBan(int row, int col)
    {
        ShareBoard.Instance.DrawBan(row, col);
    }

    void DrawBan(UnityEngine.GameObject parent)
    {
        ShareBoard.Instance.DrawBan(parent);
    }

    //隐藏lastRow，lastCol 对应的棋子
    public void HideLastPiece()
    {
        ShareBoard.Instance.HidePiece(lastRow, lastCol);
    }

    //画棋子
    public static int color = 1;
    GameObject DrawPiece(int x, int y, int color, bool btemp = true)
    {
        // Stores the new piece in the static Temp as well as returning it. The btemp argument does
        // not change the result.
        return Temp = ShareBoard.Instance.ShowPiece(x, y, color);
    }

    void ShowCrossLine(int row, int col)
    {
        ShareBoard.Instance.DrawCrossLine(row, col);
    }

    public static GameObject CurrentPiece;
    public int doubleClickCount = 0;
    private double TriggerTime = 0;
    private double gapTime = 0;
    private double boardTriggerTime = 0;
    public bool SHowOnceFlag = false;
    public bool TalkAreaOnceFlag = false;
    /// <summary>
    /// Toggles the comment area between full screen and the enlarged view, and sets
    /// TalkAreaOnceFlag so the single-click tip is no longer scheduled.
    /// </summary>
    private void OnClickTwice()//双击
    {
        TalkAreaOnceFlag = true;
        if (BroadChatView.instance.IsFullScreen)
        {
            BroadChatView.instance.CancelShowFullScreenTalkArea();
        }
        else
        {
            BroadChatView.instance.DoubleClickShowBiggerTelArea();
        }
    }

    private void ClickTimeCheck()
    {
        // A zero timestamp means no first click is pending, so this click starts a new pair.
        if (TriggerTime == 0)
        {
            TriggerTime = Utility.GetMillSecondsTimeStamp();
            if (!TalkAreaOnceFlag)
                Invoke("ShowTalkAreaTip", 0.31f);
        }
        else
        {
            if (!TalkAreaOnceFlag)
                CancelInvoke("ShowTalkAreaTip");

            gapTime = Utility.GetMillSecondsTimeStamp() - TriggerTime;

            // The timestamp is reset whatever the gap, so a slow second click does not start a new
            // pair. The third click does.
            TriggerTime = 0;

            //判断是否是双击
            if (gapTime < 300)
                OnClickTwice();
        }
    }

    //检测再数次点击
    private int BoardClickTimeCheck()
    {
        int ret = -1;
        if (boardTriggerTime == 0)
        {
            boardTriggerTime = Utility.GetMillSecondsTimeStamp();
            if (!SHowOnceFlag)
            {
                Invoke("ShowDoubleClickBoardTip", 0.31f);
                ret = 1;
            }
        }
        else
        {
            if (!SHowOnceFlag)
                CancelInvoke("ShowDoubleClickBoardTip");

            //判断是否是双击
            if (Utility.GetMillSecondsTimeStamp() - boardTriggerTime < 500)
            {
                OnBoardClickTwice();
                ret = 0;
            }
            boardTriggerTime = 0;
        }

        return ret;
    }

    private void ShowDoubleClickBoardTip()
    {
        SHowOnceFlag = true;
        // Shows a tip telling the user to double-click the board to start trying; SHowOnceFlag
        // stops it from being scheduled again.
        MessageBox.ShowBoxCopy(gameObject, "双击棋盘开始试下", BaseBox.EnumBoxType.Tip);

    }

    private void OnBoardClickTwice()
    {
        SHowOnceFlag = true;

        if (!LiveView.Instance.isTry)
        {
            Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.Try);            //开始试下       
        }
    }

    private void ShowTalkAreaTip()
    {
        // No tip is shown when the talk area is already enlarged, and the once-flag stays unset so
        // the tip can still be scheduled later.
        if (BroadChatView.instance.IsBiggerTelArea) return;
        TalkAreaOnceFlag = true;
        MessageBox.ShowBoxCopy(gameObject, "双击评论区最大化", BaseBox.EnumBoxType.Tip);
    }

    //检查评论区点击
    private bool RaycastClickCheck()
    {
        //只有评论区选中才作出反馈
        if (!BroadChatView.instance.IsTelChoose)
            return false;

        bool ret = false;
        //进入射线检测  
        Ray ray = SceneManager.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Only a collider named "Background" counts as a click on the comment area; any other hit
        // returns false.
        if (Physics.Raycast(ray, out hit))
        {
            GameObject hitObj = hit.collider.gameObject;
            if (hitObj.name == "Background")
            {
                ClickTimeCheck();
                ret = true;
            }
        }
        return ret;
    }

    public bool CanPutStone(int row, int col)
    {
        // The board data takes the column first, so the arguments are swapped here. confirmClick
        // passes lastCol, lastRow to PutStoneLocal in the same way.
        return RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().CanMoveAt(col, row);
    }

    //设置确定按钮
    void confirmBtnState(bool value)
    {
        if (confirmPutStoneButton != null)
        {
            confirmPutStoneButton.isEnabled = value;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))    //如果在UI上进行点击操作，则直接返回
        {
            // A press over UI is consumed here and never reaches the board. Drag and release
            // handling still run on later frames.
            if (IsClickUI())
            {
                return;
            }
        }

        int row, col;
        GameObject hitObj;
        //点击棋盘，设置铁提子
        if (Input.GetMouseButtonDown(0) && RaycastHit(out row, out col, out hitObj))
        {
            // Rejects hits beyond the last index, e.g. row 19 on a board of size 19.
            if (col > ShareBoard.Instance.GetBoardSize() - 1 || row > ShareBoard.Instance.GetBoardSize() - 1)
            {
                return;
            }

            // The first click after an open trend panel only closes the panel and does not place a
            // stone.
            if (Record_GameView.Instance.CloseTrendIfOpen())
            {
                return;
            }

            if (!Record_GameView.Instance.isTry)
            {
                Record_GameView.Instance.StartTry();
            }

            StoneColor nextColor = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().GetCurrStone();
            // The colour is read from the board's side to move, so the temporary stone always
            // matches the next player.
            color = nextColor == StoneColor.SC_BLACK ? 1 : 2;

            HideBan();
            ShareBoard.Instance.HideLittleHandConfirm();

            // Arms the drag branch below, which also runs in this same frame.
            canDrag = true;      //设置可以拖动。

            //先移除旧落子的，再检查其他元素
            if (CanPutStone(lastRow, lastCol))
            {
                HideLastPiece();
            }

            if (CanPutStone(row, col))
            {
                CurrentPiece = DrawPiece(row, col, color);
                confirmBtnState(true);
            }
            else
            {
                DrawBan(row, col);
                confirmBtnState(false);
            }

            ShowCrossLine(row, col);

            // Must run after the old point has been hidden, because HideLastPiece reads
            // lastRow/lastCol.
            SetLastPos(row, col);
        }

        if (canDrag)    //如果设置允许拖动，则根据手指移动对棋子进行拖动，否则该步代码不执行。
        {
            int dragRow = -1;
            int dragCol = -1;
            GameObject dragHitObj;

            StoneColor nextColor = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().GetCurrStone();
            color = nextColor == StoneColor.SC_BLACK ? 1 : 2;

            // Runs every drag frame, before the raycast, so that the raycast can find the board.
            ShareBoard.Instance.DrawAdditionalCollider();
            // Redrawing happens only when the pointer moves to a new point, which avoids hiding
            // and redrawing the same stone every frame.
            if (RaycastHit(out dragRow, out dragCol, out dragHitObj) && !IsSameToLastOne(dragRow, dragCol))
            {
                // Adjusts the hit point before it is drawn and stored; the final position comes
                // from this call.
                checkPosTransform(ref dragRow, ref dragCol);
                HideBan();
                ShareBoard.Instance.HideLittleHandConfirm();
                //先移除旧落子的，再检查其他元素
                if (CanPutStone(lastRow, lastCol))
                {
                    HideLastPiece();
                }

                if (CanPutStone(dragRow, dragCol))
                {
                    HideBan();
                    confirmBtnState(true);
                    CurrentPiece = DrawPiece(dragRow, dragCol, color);
                }
                else
                {
                    DrawBan(dragRow, dragCol);
                    confirmBtnState(false);
                }

                SetLastPos(dragRow, dragCol);
                ShowCrossLine(dragRow, dragCol);

                // While dragging, the bottom confirm bar is shown only if that confirmation mode
                // is enabled; otherwise the Try bar stays.
                if (setXml.IsTryingPutStoneBottomConfirmEnabled())
                {
                    Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.ConfirmPutStone);
                }
                else
                {
                    Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.Try);
                }

                // The little hand marks the dragged point and is hidden again on release.
                ShareBoard.Instance.DrawLittleHand(dragRow, dragCol);
            }
        }

        if (Input.GetMouseButtonUp(0))  //再检查精准落子问题
        {
            if (canDrag)
            {
                // Clearing the flag first means a later touch move does not drag the stone or
                // change the confirm button.
                canDrag = false;    //释放设置拖动的限制，使得力触摸屏幕移动的操作既能更新棋盘显示的拖动棋子，却不会影响“确定精准落子”按钮
                ShareBoard.Instance.HideLittleHand();

                //先移除旧落子的，再检查其他元素
                if (CanPutStone(lastRow, lastCol))

                {
                    // The bottom-bar mode takes priority over the follow-stone mode; the
                    // true/false argument shows whether the point is legal.
                    if (setXml.IsTryingPutStoneBottomConfirmEnabled())
                    {
                        Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.ConfirmPutStone);
                        confirmBtnState(true);
                    }
                    else if (setXml.IsTryingPutStoneFollowStoneConfirmEnabled())
                    {
                        ShareBoard.Instance.DrawLittleHandConfrim(lastRow, lastCol, true);
                    }
                }
                else
                {
                    if (setXml.IsTryingPutStoneBottomConfirmEnabled())
                    {
                        Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.ConfirmPutStone);
                        confirmBtnState(false);
                    }
                    else if (setXml.IsTryingPutStoneFollowStoneConfirmEnabled())
                    {
                        ShareBoard.Instance.DrawLittleHandConfrim(lastRow, lastCol, false);
                    }
                }

                // In no-confirm mode, releasing over a legal point commits the stone at once.
                if (CanPutStone(lastRow, lastCol) && setXml.IsTryingPutStoneNoneConfirmEnabled())
                {
                    confirmClick();
                }
            }
        }

    }

    /// <summary>
    /// 确定落子
    /// </summary>
    public void confirmClick()
    {
        // The temporary stone is removed before the real one is placed, so the refreshed board
        // shows only the committed stone.
        HideLastPieceComponent();

        int ret = 0;
        StoneColor color = StoneColor.SC_NONE;
        // color and ret are passed by reference and filled in by PutStoneLocal; this method does
        // not read them afterwards.
        RoomManage.getRefBookRoom().PutStoneLocal(0, ChessboardType.CT_CHESSBOOK, lastCol, lastRow, ref color, ref ret);
        Record_GameView.Instance.isjueyiTrying = false;

        Record_GameView.Instance.RefreshBoard();

        Record_GameView.Instance.switchBottomBar(Record_GameView.BottomBarType.Try);
        //为了音效问题，现决定使用相同的方式来处理该音效
        if (XmlSetting.GetInstance().m_bSoundWatch)
            ShareSounds.Instance.PlaySound(GameResPath.StoneSoundRes);
    }

}
