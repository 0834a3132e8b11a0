/*
 * Lets the player try stones on the chess-book board of the photo recognition screen by pressing,
 * dragging and releasing, or by stepping with arrow buttons. Each frame, Update reads the side to
 * move. A press on an intersection starts a drag, and every new cell hides the old preview, then
 * shows a preview stone where CanPutStone allows it or a ban mark where it does not. Releasing
 * over a legal cell commits it through confirmClick at the shared BoardCheck.lastRow/lastCol
 * cursor, which the arrow handlers also move. Separate timestamp checks turn two quick clicks into
 * double-click actions.
 */
using UnityEngine;
using sellalia;

public class PhotoPutStoneView : BoardCheck
{
    /// <summary>
    /// Set in Awake so other views can reach the live component; it holds whichever instance woke
    /// last.
    /// </summary>
    public static PhotoPutStoneView Instance = null;


    private GameObject Icon;
    private GameObject LittleHandle;

    public static GameObject Temp = null;
    public static GameObject currentqizi = null;
    public static Vector2 dragsize = new Vector2(0, 0);

    private static int countA = 0;
    private static int countB = 0;
    /// <summary>
    /// lastX/lastY start at -1, so the first IsDiffrent call reports a change for any real cell;
    /// SetLastXY updates them.
    /// </summary>
    public static int lastX = -1;
    public static int lastY = -1;

    private GameObject littleHandle;
    private GameObject icon;

	public GameObject Ban;
    private bool isDown = false;
    private bool isDrag = false;
    private bool isTemp = false;
    public int spacesize;
    private UIRoot root;
    public  static int color = 1;//1是黑色  2是白色

    static bool bFind = false;
    int H;
    int V;

    //再次点击确认
    bool isMyturnConfirmState = false;
    float AItime = 0;
    public XmlSetting setXml;
    private UIButton confirmPutStoneButton;
    private UIButton leftButton;
    private UIButton rightButton;
    private UIButton upButton;
    private UIButton downButton;

    //两次点击或点击一次换tips
    private bool isDoubleClickOrTips = false;

    public bool isStartClick = false;
    private float clickTime = 0;

    /// <summary>
    /// Preview stone from the latest press or drag in Update; DrawPiece also stores the same object
    /// in Temp.
    /// </summary>
    public static GameObject CurrentPiece;
    void Awake()
    {
        Instance = this;
        setXml = XmlSetting.GetInstance();
    }
    void Start()
    {
        SetBoardLayer("Board");
    }
    /// <summary>
    /// Used by the arrow buttons. It shows a preview and enables the confirm button when (x, y) is
    /// legal, otherwise it draws the ban mark at the shared cursor and disables the button. Callers
    /// pass the cursor itself, so both branches target the same cell.
    /// </summary>
    void drawTempStone(int x, int y)
    {
        ShowCrossLine(BoardCheck.lastRow, BoardCheck.lastCol);
        if (CanPutStone(x, y))
        {
            Temp = DrawPiece(x, y, color, true);
            confirmBtnState(true);
        }
        else
        {
            DrawBan(BoardCheck.lastRow, BoardCheck.lastCol);
            confirmBtnState(false);
        }
    }
    /// <summary>
    /// Steps the cursor one column left. The old preview is hidden only when the old cell was
    /// legal, because that is the only case in which one was drawn; the ban mark is always cleared.
    /// The column is clamped at 0, so pressing left at column 0 redraws the same cell.
    /// </summary>
    void onLeftButtonClick()
    {
        if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
        {
            HideLastPiece();
        }
        HideBan();
        BoardCheck.lastCol = BoardCheck.lastCol - 1;
        if (BoardCheck.lastCol < 0)
        {
            BoardCheck.lastCol = 0;
        }
        drawTempStone(BoardCheck.lastRow, BoardCheck.lastCol);
    }
    /// <summary>
    /// Mirrors the left button with an upper clamp: on a 19 board, column 18 + 1 = 19 becomes 18
    /// again.
    /// </summary>
    void onRightButtonClick()
    {
        if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
        {
            HideLastPiece();
        }
        HideBan();
        BoardCheck.lastCol = BoardCheck.lastCol + 1;
        if (BoardCheck.lastCol > ShareBoard.Instance.GetBoardSize() - 1)
        {
            BoardCheck.lastCol = ShareBoard.Instance.GetBoardSize() - 1;
        }
        drawTempStone(BoardCheck.lastRow, BoardCheck.lastCol);
    }
    /// <summary>
    /// Same as the left button, applied to rows: a row below 0 is held at 0.
    /// </summary>
    void onUpButtonClick()
    {
        if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
        {
            HideLastPiece();
        }
        HideBan();
        BoardCheck.lastRow = BoardCheck.lastRow - 1;
        if (BoardCheck.lastRow < 0)
        {
            BoardCheck.lastRow = 0;
        }
        drawTempStone(BoardCheck.lastRow, BoardCheck.lastCol);
    }
    /// <summary>
    /// The row steps down and is clamped to GetBoardSize() - 1.
    /// </summary>
    void onDownButtonClick()
    {
        if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
        {
            HideLastPiece();
        }
        HideBan();
        BoardCheck.lastRow = BoardCheck.lastRow + 1;
        if (BoardCheck.lastRow > ShareBoard.Instance.GetBoardSize() - 1)
        {
            BoardCheck.lastRow = ShareBoard.Instance.GetBoardSize() - 1;
        }
        drawTempStone(BoardCheck.lastRow, BoardCheck.lastCol);
    }
    public void CancelNoneConfirmStone()
    {
        DestroyLastGameObject();
    }

    public void DestroyLastGameObject()
    {

    }
    public void ResetConfirmState()
    {
        isMyturnConfirmState = false;
    }

    bool IsDiffrent(int x, int y)
    {
        if (x != lastX || y != lastY)
            return true;
        return false;
    }
    bool IsDrag(int x = 0, int y = 0)
    {
        if (isDown)
            return true;
        return false;
    }
    void SetLastXY(int x, int y)
    {
        lastX = x;
        lastY = y;
    }
    /// <summary>
    /// Creates a confirm icon under the parent cell, wires its click to ConfirmClick and places it
    /// by board size. Column 0 uses the left-edge sprite and the last column (8, 12 or 18) the
    /// right-edge sprite, with horizontal offsets that pull the icon back over the board. On 13 and
    /// 19 boards the vertical offset is reapplied after the column cases, so every icon sits at the
    /// same height. Returns null without a parent.
    /// </summary>
    GameObject DrawConfirm(GameObject parent, bool acti, int x, int y)
    {
        if (parent != null)
        {
            icon = (GameObject)Instantiate(Icon, parent.transform.position, Quaternion.identity);//icon
            icon.transform.parent = parent.transform;
            EventDelegate.Add(icon.GetComponent<UIButton>().onClick,new EventDelegate.Callback(ConfirmClick));
            if (x == 0)
            {
                icon.GetComponent<UISprite>().spriteName = "leftConfirmSquare";
                icon.GetComponent<UIButton>().normalSprite = "leftConfirmSquare";
                if (ShareBoard.Instance.GetBoardSize() == 19)
                {
                    icon.transform.localPosition = new Vector3(0.7f, 1.97f, -1);
                }
                if (ShareBoard.Instance.GetBoardSize() == 13)
                {
                    icon.transform.localPosition = new Vector3(0.6f, 1.97f, -1);
                }
            }
            icon.GetComponent<BoxCollider>().size = new Vector3(88, 65, 0);
            icon.GetComponent<BoxCollider>().center = new Vector3(0, 7, 0);
            if (ShareBoard.Instance.GetBoardSize() == 9)
            {
                if (x == 8)
                {
                    icon.GetComponent<UISprite>().spriteName = "rightConfirmSquare";
                    icon.GetComponent<UIButton>().normalSprite = "rightConfirmSquare";
                    icon.transform.localPosition = new Vector3(-0.39f, 1.3f, -1);
                }
                else if (x == 0)
                {
                    icon.transform.localPosition = new Vector3(0.37f, 1.3f, -1);
                }
                else
                {
                    icon.transform.localPosition = new Vector3(0, 1.3f, -1);
                }

                icon.transform.localScale = new Vector3(0.02f, 0.018f, 1);
            }
            if (ShareBoard.Instance.GetBoardSize() == 13)
            {
                if (x == 12)
                {
                    icon.GetComponent<UISprite>().spriteName = "rightConfirmSquare";
                    icon.GetComponent<UIButton>().normalSprite = "rightConfirmSquare";
                    icon.transform.localPosition = new Vector3(-0.6f, 1.67f, -1);
                }
                icon.transform.localScale = new Vector3(0.03f, 0.03f, 1);
                icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, 1.67f, -1);
            }
            if (ShareBoard.Instance.GetBoardSize() == 19)
            {
                if (x == 18)
                {
                    icon.GetComponent<UISprite>().spriteName = "rightConfirmSquare";
                    icon.GetComponent<UIButton>().normalSprite = "rightConfirmSquare";
                    icon.transform.localPosition = new Vector3(-0.7f, 1.97f, -1);
                }
                icon.transform.localScale = new Vector3(0.04f, 0.04f, 1);
                icon.transform.localPosition = new Vector3(icon.transform.localPosition.x, 1.97f, -1);
            }
            icon.active = acti;
            return icon;
        }
        return null;

    }
    /// <summary>
    /// Creates the little hand marker under the parent at a fixed local offset and scale, visible
    /// according to acti; returns null without a parent.
    /// </summary>
    GameObject DrawHandle(GameObject parent, bool acti)
    {
        if (parent != null)
        {
            littleHandle = (GameObject)Instantiate(LittleHandle, parent.transform.position, Quaternion.identity);
            littleHandle.transform.parent = parent.transform;
            littleHandle.transform.localScale = new Vector3(0.04f, 0.04f, -1);
            littleHandle.transform.localPosition = new Vector3(0.49f, -0.97f, -1);
            littleHandle.active = acti;
            return littleHandle;
        }
        return null;

    }
    void HideBan()
    {
 
        ShareBoard.Instance.HideBan();
    }
    void DrawBan(int row, int col)
    {
        ShareBoard.Instance.DrawBan(row, col);
    }
    void DrawBan(GameObject parent)
    {
        ShareBoard.Instance.DrawBan(parent);
    }

    /// <summary>
    /// Plays the last-move marker with animation only when the handle player setting is non-zero.
    /// </summary>
    void DrawLastPieceAnmi(int row, int col, int color)
    {
        bool hasAni = false;

        if (setXml.m_HandleNumberPlayer != 0)
        {
            hasAni = true;
        }
        else
        {
            hasAni = false;
        }
        ShareBoard.Instance.DrawLastPieceAnmi(row,col,color,hasAni);
    }
    /// <summary>
    /// Hides whatever ShareBoard shows at the cursor cell, which is why callers test CanPutStone
    /// first so that only a preview gets hidden.
    /// </summary>
    public void HideLastPiece()
    {
        ShareBoard.Instance.HidePiece(BoardCheck.lastRow, BoardCheck.lastCol);
    }


    /// <summary>
    /// Returns the preview object from ShareBoard and keeps it in the static Temp as well.
    /// </summary>
    private GameObject DrawPiece(int x, int y, int color, bool btemp = true)
    {
  
         return Temp=ShareBoard.Instance.ShowPiece(x,y,color);


    }
    private void ShowCrossLine(int row, int col)
    {

    }
    /// <summary>
    /// Completes a quick double click on the chat background. It toggles the talk area between full
    /// screen and its larger view, and sets TalkAreaOnceFlag so the delayed tip is no longer
    /// scheduled.
    /// </summary>
    private void OnClickTwice()
    {
        TalkAreaOnceFlag = true;
        if (BroadChatView.instance.IsFullScreen)
            BroadChatView.instance.CancelShowFullScreenTalkArea();
        else
            BroadChatView.instance.DoubleClickShowBiggerTelArea();
    }
    private double TriggerTime = 0, gapTime = 0;
    public bool SHowOnceFlag = false;
    public bool TalkAreaOnceFlag = false;
    /// <summary>
    /// Two-click detector on millisecond timestamps, where a TriggerTime of 0 means no first click
    /// is pending. The first click records the time and, until the flag is set, schedules
    /// ShowTalkAreaTip by name after 0.31 s. A second click cancels that tip, resets the timer and
    /// counts as a double click when the gap is under 300 ms. Example: clicks at 1000 and 1250 ms
    /// give a gap of 250 and trigger OnClickTwice; clicks at 1000 and 1400 ms do nothing, and the
    /// next click starts a new pair.
    /// </summary>
    private void ClickTimeCheck()
    {

        if (TriggerTime == 0f)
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

            TriggerTime = 0d;
            if (gapTime < 300f)
            {
                OnClickTwice();
            }
        }

    }

    double boardTriggerTime = 0f;
    /// <summary>
    /// Same pairing for board clicks, with a 500 ms window and SHowOnceFlag guarding the delayed
    /// board tip; a late second click only clears the pending first one.
    /// </summary>
    private void BoardClickTimeCheck()
    {
        if (boardTriggerTime == 0f)
        {
            boardTriggerTime = Utility.GetMillSecondsTimeStamp();
            if (!SHowOnceFlag)
                Invoke("ShowDoubleClickBoardTip", 0.31f);
        }
        else
        {
            if (!SHowOnceFlag)
                CancelInvoke("ShowDoubleClickBoardTip");
            var gapTime = Utility.GetMillSecondsTimeStamp() - boardTriggerTime;
            if (gapTime < 500f)
            {
                OnBoardClickTwice();
            }
            boardTriggerTime = 0f;
        }
    }


    /// <summary>
    /// Runs from the delayed Invoke when no second board click cancelled it; setting the flag stops
    /// further tips.
    /// </summary>
    void ShowDoubleClickBoardTip()
    {
        SHowOnceFlag = true;
        MessageBox.ShowBoxCopy(this.gameObject, "双击棋盘开始试下", BaseBox.EnumBoxType.Tip);
    }
    /// <summary>
    /// A completed board double click also counts as having seen the tip.
    /// </summary>
    private void OnBoardClickTwice()
    {
        SHowOnceFlag = true;
    }
    bool figerIsClick = false;
    private bool canDrag = false;
    /// <summary>
    /// Works only while the chat view's IsTelChoose is set. It casts a ray from the main camera
    /// through the pointer; when the first hit is named Background, it feeds the click to
    /// ClickTimeCheck and returns true.
    /// </summary>
    private bool RaycastClickCheck()
    {
        if (!BroadChatView.instance.IsTelChoose)
            return false;
        bool ret = false;
        Ray ray = SceneManager.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            GameObject go = hit.collider.gameObject;
            if (go.name == "Background")
            {
                ClickTimeCheck();
                ret = true;
            }
        }
        return ret;
    }

    public int doubleClickCount = 0;

    /// <summary>
    /// Passing -1 for either axis falls back to the size-based default from GetDragSize.
    /// </summary>
    void SetDragSize(int x = -1, int y = -1)
    {
        if (x == -1 || y == -1)
        {
            dragsize = GetDragSize();
        }
        else
        {
            dragsize = new Vector2(x, y);
        }
    }

    /// <summary>
    /// The vertical offset grows with board size: 3 cells at 19 and above, 2 at 13 and above,
    /// otherwise 1. The horizontal offset is always 0.
    /// </summary>
    Vector2 GetDragSize()
    {

        if (ShareBoard.Instance.GetBoardSize() >= 19)
            return new Vector2(0, 3);

        if (ShareBoard.Instance.GetBoardSize() >= 13)
            return new Vector2(0, 2);

        return new Vector2(0, 1);
    }
    /// <summary>
    /// 得到拖拽外围坐标
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    Vector2 GetTruthXY(int x, int y)
    {
        //判断是否为越界
        //越界处理
        Vector2 vec2 = dragsize;
        // Shifts the touch by dragsize (x plus dx, y minus dy) and clamps each axis to 0..size-1.
        // Example on a 19 board with dragsize (0, 3): input (5, 1) gives V = -2, which is clamped
        // to 0, so the result is (5, 0).
        int H = x + (int)vec2.x;
        int V = y - (int)vec2.y;
        H = H >= 0 ? H : 0;
        H = H <= ShareBoard.Instance.GetBoardSize() - 1 ? H : ShareBoard.Instance.GetBoardSize() - 1;
        V = V >= 0 ? V : 0;
        V = V <= ShareBoard.Instance.GetBoardSize() - 1 ? V : ShareBoard.Instance.GetBoardSize() - 1;
        return new Vector2(H, V);
    }

    /// <summary>
    /// 判断当前落子方是否是我方
    /// </summary>
    /// <param name="color"></param>
    /// <returns></returns>
    public bool IsMyTurn(StoneColor color)
    {
        // True only when the given color equals the color the book room assigns to the local
        // player's uin.
        bool IsMyTurn = false;
        if (color == RoomManage.getRefBookRoom().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()))
        {
            IsMyTurn = true;
        }
        return IsMyTurn;
    }
    public bool CanPutStone(int row, int col)
    {
        // The board data takes the column first, so row and col are passed swapped here, while
        // callers use (row, col) order.
        if (RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().CanMoveAt(col, row))
            return true;
        return false;
    }

    /// <summary>
    /// 确认按钮状态设置
    /// </summary>
    /// <param name="value"></param>
    private void confirmBtnState(bool value)
    {
        // The button may be unassigned, in which case the state change is skipped.
        if(confirmPutStoneButton!=null)
        {
            confirmPutStoneButton.isEnabled = value;
        }
    }

    /// <summary>
    /// Per-frame input loop. The whole frame is skipped when ShareBoard disallows raycasts, and a
    /// new press is ignored outside try mode or over UI. Press, drag and release are tested in that
    /// order within one frame.
    /// </summary>
    void Update()
    {
        if (!ShareBoard.Instance.CanRayCastCheck())
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            if (!PhotoRecognitionView.Instance.isTry)
            {
                return;
            }
            if (IsClickUI())
            {
                return;
            }
        }

        StoneColor currColor = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().GetCurrStone();
        // The static color follows the side to move every frame: 1 for black, 2 for white.
        color = currColor == StoneColor.SC_BLACK ? 1 : 2;
        int x, y;
        GameObject outPutObj;

        //按下确认
        if (Input.GetMouseButtonDown(0) && RaycastHit(out x, out y, out outPutObj))
        {
            // Indices past the last line are dropped before any state changes; only the upper
            // bound is checked here.
            if(x > ShareBoard.Instance.GetBoardSize() - 1 || y > ShareBoard.Instance.GetBoardSize() - 1)
            {
                return;
            }
            isMyturnConfirmState = true;
            HideBan();
            ShareBoard.Instance.HideLittleHandConfirm();
            canDrag = true;
            // The previous preview is cleared before the new one is drawn; the legality test
            // mirrors the condition under which a preview was drawn.
            if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
            {
                HideLastPiece();
            }
            if (CanPutStone(x, y))
            {
                CurrentPiece = DrawPiece(x, y, color, true);
                confirmBtnState(true);
            }
            else
            {
                DrawBan(x, y);
                confirmBtnState(false);
            }
            ShowCrossLine(x, y);
            SetLastPos(x, y);
        }
        //长按不动
        if (canDrag)
        {
            // While the pointer is held, each frame rebuilds the extra collider and raycasts
            // again, but the board is redrawn only when IsSameToLastOne reports a different cell.
            int h = -1;
            int v = -1;
            ShareBoard.Instance.DrawAdditionalCollider();

            //如果是拖拽
			GameObject other;
			if (RaycastHit(out h, out v, out other) && !IsSameToLastOne(h, v))
            {
                checkPosTransform(ref h, ref v, 19);
                HideBan();
                ShareBoard.Instance.HideLittleHandConfirm();
                if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
                {
                    HideLastPiece();
                }
                if (CanPutStone(h, v))
                {
                    HideBan();
                    confirmBtnState(true);
                    CurrentPiece = DrawPiece(h, v, color, true);
                }
                else
                {
                    DrawBan(h, v);
                    confirmBtnState(false);
                }
                SetLastPos(h, v);
                ShowCrossLine(h, v);
                if (setXml.IsTryingPutStoneBottomConfirmEnabled())
                {
                }
				// The hand marker follows the dragged cell and is hidden again on release.
				ShareBoard.Instance.DrawLittleHand (h,v);
            }
        }

        //离开确认
        if (Input.GetMouseButtonUp(0) && canDrag)
        {
            // Release ends the drag and commits only if the cursor cell is legal; otherwise the
            // ban mark stays and no stone is played.
            canDrag = false;
            ShareBoard.Instance.HideLittleHand();
            if (CanPutStone(BoardCheck.lastRow, BoardCheck.lastCol))
            {
                confirmClick();
            }
        }

    }

    /// <summary>
    /// Commits the move at the shared cursor cell for the side to move, passing the column before
    /// the row. It then closes any open trend display and refreshes the recognition view.
    /// </summary>
    private void confirmClick()
    {

        int row = 0;
        StoneColor currColor = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK).GetBoardData().GetCurrStone();
        RoomManage.getRefBookRoom().PutStoneLocal(0, ChessboardType.CT_CHESSBOOK, BoardCheck.lastCol, BoardCheck.lastRow, ref currColor, ref row);
        PhotoRecognitionView.Instance.CloseTrendIfOpen();
        PhotoRecognitionView.Instance.OnRefresh();
    }
}
