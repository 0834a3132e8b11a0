using UnityEngine;
using sellalia;

/// <summary>
/// Places the local player's stone in a game room. It sits on the scene camera (GameView adds it).
/// On the player's turn a tap on a legal point draws the stone there; with confirmation on for the
/// board size (the player settings) a second tap on the same point, or the little hand beside the
/// stone (BoardCheck.ConfirmClick), plays it, else the tap plays it at once. Playing dispatches the
/// move to the room view's mediator (GameViewEvent.ClickBoard, a PutStone) and waits for the answer.
/// </summary>
public class PutStoneView : BoardCheck
{
    /// <summary>
    /// Hides BoardCheck.Instance. It is set in Awake, so the last view to wake wins.
    /// </summary>
    public static new PutStoneView Instance = null;
    public static GameObject CurrentPiece;
    public static int color = 1;
    public XmlSetting setXml;

    /// <summary>
    /// Set while a played move waits for the server's (or the computer's) answer; no stone is
    /// placed meanwhile. It clears itself after a few seconds, or at the answer (CancelResetFlag).
    /// </summary>
    bool waitAnswer = false;

    private void Awake()
    {
        Instance = this;
        setXml = XmlSetting.GetInstance();
    }

    void Start()
    {
        SetRoomType(RoomType.Game);
        SetBoardLayer("Board");
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Whether the side to move (color) is the local player's.
    /// </summary>
    public bool IsMyTurn(StoneColor color)
    {
        return RoomManage.getRoomInstance().gameInfo().GetPlayerColor(PlayerDataMgr.GetInstance().GetSelfPlayerUin()) == color;
    }

    public bool CanPutStone(int row, int col)
    {
        if (row < 0 || col < 0)
        {
            return false;
        }
        // CanMoveAt takes column first, then row.
        return RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).GetBoardData().CanMoveAt(col, row);
    }

    /// <summary>
    /// Removes the stone drawn but not played, and its marks.
    /// </summary>
    public void DestroyLastGameObject()
    {
        if (CurrentPiece != null)
        {
            ShareBoard.Instance.HidePiece(lastRow, lastCol);
            CurrentPiece = null;
        }
        ShareBoard.Instance.HideBan();
        ShareBoard.Instance.HideCrossLine();
        ShareBoard.Instance.HideLittleHand();
    }

    /// <summary>
    /// Drops a pending confirmation: the little hand goes and the next tap starts anew.
    /// </summary>
    public void ResetConfirmState()
    {
        ShareBoard.Instance.HideLittleHandConfirm();
        SetLastPos(-1, -1);
    }

    /// <summary>
    /// The answer to the played move came: stones may be placed again.
    /// </summary>
    public void CancelResetFlag()
    {
        CancelInvoke("ResetFlag");
        waitAnswer = false;
    }

    void ResetFlag()
    {
        waitAnswer = false;
    }

    /// <summary>
    /// Whether the player's settings ask for confirmation on this board size.
    /// </summary>
    bool NeedConfirm()
    {
        int size = ShareBoard.Instance.GetBoardSize();
        if (size == 9)
        {
            return setXml.m_PutStoneConfirmPlayer9;
        }
        if (size == 13)
        {
            return setXml.m_PutStoneConfirmPlayer13;
        }
        return setXml.m_PutStoneConfirmPlayer;
    }

    void Update()
    {
        if (ShareBoard.Instance == null || !ShareBoard.Instance.CanRayCastCheck())
        {
            return;
        }
        if (GameView.Instance == null || !GameView.GameIsBegin || GameView.Instance.inGameOver || waitAnswer)
        {
            return;
        }
        // A tap on a point is NGUI's: its collider is the selected object. Each tap is taken once.
        int row, col;
        if (!NguiRaycastCheck(out row, out col))
        {
            return;
        }
        UICamera.selectedObject = null;
        if (row > ShareBoard.Instance.GetBoardSize() - 1 || col > ShareBoard.Instance.GetBoardSize() - 1)
        {
            return;
        }
        StoneColor currStone = RoomManage.getRoomInstance().GetChessData(ChessboardType.CT_MAIN).currStone();
        if (!IsMyTurn(currStone))
        {
            return;
        }
        color = currStone == StoneColor.SC_BLACK ? 1 : 2;

        // A second tap on the stone drawn for confirmation plays it.
        if (CurrentPiece != null && IsSameToLastOne(row, col))
        {
            confirmClick();
            return;
        }
        DestroyLastGameObject();
        if (!CanPutStone(row, col))
        {
            ShareBoard.Instance.DrawBan(row, col);
            SetLastPos(row, col);
            return;
        }
        SetLastPos(row, col);
        if (!NeedConfirm())
        {
            confirmClick();
            return;
        }
        CurrentPiece = ShareBoard.Instance.ShowPiece(row, col, color);
        ShareBoard.Instance.DrawCrossLine(row, col);
        ShareBoard.Instance.DrawLittleHandConfrim(row, col, true);
    }

    /// <summary>
    /// 确定落子: plays the stone at lastRow/lastCol.
    /// </summary>
    public void confirmClick()
    {
        if (!CanPutStone(lastRow, lastCol))
        {
            return;
        }
        int row = lastRow;
        int col = lastCol;
        DestroyLastGameObject();
        HideLastPieceComponent();
        SetLastPos(-1, -1);

        waitAnswer = true;
        Invoke("ResetFlag", 5f);
        // PutStone takes x (column) before y (row), as ClickChessboard does.
        PutStone putStone = new PutStone(col, row, color, PlayerDataMgr.GetInstance().GetSelfPlayerUin());
        GameView.Instance.dispatcher.Dispatch(GameViewEvent.ClickBoard, putStone);
    }
}
