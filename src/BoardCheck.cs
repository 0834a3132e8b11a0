/*
 * Turns pointer input into board coordinates and sends a confirmed move to the view that handles
 * the current room type. Coordinates come either from NGUI's selected or hovered object or from a
 * physics raycast from the mouse position. In every case they are parsed from a collider name of
 * the form "row-col" once "Colloder" is stripped out. Each successful parse also writes the static
 * lastY/lastX pair, while lastRow/lastCol are set only through SetLastPos and are what
 * ConfirmClick places in a live room.
 */
using System;
using UnityEngine;
using sellalia;

public class BoardCheck : MonoBehaviour {
    /// <summary>
    /// Assigned in Awake, so it refers to whichever BoardCheck awoke most recently.
    /// </summary>
    public static BoardCheck Instance;
    public static RoomType BoardRoomType;
    /// <summary>
    /// Every successful parse in this class writes these, row into lastY and col into lastX; they
    /// are separate from lastRow/lastCol.
    /// </summary>
    public static int lastY = -1;
    public static int lastX = -1;

    /// <summary>
    /// Written only by SetLastPos and read by IsSameToLastOne and ConfirmClick; -1 means no
    /// position has been stored yet.
    /// </summary>
    public static int lastRow = -1;
    public static int lastCol = -1;

    LayerMask boardMask;

    private bool canTry = true;
    void Awake() {
        Instance = this;
    }
    public void SetLastPos(int row, int col) {
        lastRow = row;
        lastCol = col;
    }

    public void SetRoomType(RoomType value) {
        BoardRoomType = value;
    }

    /// <summary>
    /// Because both fields start at -1, no real cell matches until SetLastPos has been called.
    /// </summary>
    public bool IsSameToLastOne(int row, int col) {
        if (row == lastRow && col == lastCol) {
            return true;
        }
        return false;
    }

    public void SetBoardLayer(string layer) {
        boardMask = LayerMask.NameToLayer(layer);
    }

    /// <summary>
    /// Returns true when anything on the UI layer lies under the mouse within 12000 units, whatever
    /// its tag.
    /// </summary>
    public bool IsClickUI() {
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        bool canHitBoard = false;
        RaycastHit boardHit;
        // Shifting 1 by the layer index builds the single-bit mask Physics.Raycast expects; for
        // example, layer 5 gives 32.
        LayerMask layerBtb = 1 << LayerMask.NameToLayer("UI");
        if (Physics.Raycast(ray, out boardHit, 12000, layerBtb.value)
            && boardHit.collider.gameObject != null) {
            canHitBoard = true;
        }
        return canHitBoard;
    }
    /// <summary>
    /// Only an NGUI-selected object tagged "pointColloder" counts; otherwise row and col stay -1
    /// and the result is false.
    /// </summary>
    public bool SelectedGameObj(out int row, out int col) {
        row = -1;
        col = -1;
        bool success = false;
        if (UICamera.selectedObject != null && UICamera.selectedObject.tag == "pointColloder") {
            string selectedName = UICamera.selectedObject.name;
            // For example, "3-7Colloder" becomes "3-7", which splits into row 3 and col 7. A name
            // without a dash makes nameList[1] throw, and a non-numeric part makes Convert.ToInt32
            // throw.
            selectedName = selectedName.Replace("Colloder", string.Empty);
            string[] nameList = selectedName.Split(new string[] { "-" }, StringSplitOptions.None);
            row = Convert.ToInt32(nameList[0]);
            col = Convert.ToInt32(nameList[1]);
            lastX = col;
            lastY = row;
            success = true;
        }
        return success;
    }

    /// <summary>
    /// Works like SelectedGameObj but reads NGUI's hovered object and also hands that object back.
    /// </summary>
    public bool HoveredGameObj(out int row, out int col, out GameObject gameObj) {
        row = -1;
        col = -1;
        gameObj = null;
        bool success = false;
        if (UICamera.hoveredObject != null && UICamera.hoveredObject.tag == "pointColloder") {
            string selectedName = UICamera.hoveredObject.name;
            selectedName = selectedName.Replace("Colloder", string.Empty);
            string[] nameList = selectedName.Split(new string[] { "-" }, StringSplitOptions.None);
            row = Convert.ToInt32(nameList[0]);
            col = Convert.ToInt32(nameList[1]);
            gameObj = UICamera.hoveredObject;
            lastX = col;
            lastY = row;
            success = true;
        }
        return success;
    }

    /// <summary>
    /// Shifts row by 3, 2 or 1 for board sizes 19, 13 or 9 and clamps it to the range 0..size,
    /// leaving col untouched. For example, on size 13, row 1 becomes -1 and is clamped to 0, while
    /// row 10 becomes 8. Any other size leaves row unchanged.
    /// </summary>
    public void checkPosTransform(ref int row, ref int col, int boardSIze = 19) {
        // When ShareBoard exists, its size replaces the parameter, so the default of 19 only
        // applies without it.
        if (ShareBoard.Instance != null) {
            boardSIze = ShareBoard.Instance.GetBoardSize();
        }
        if (boardSIze == 19) {
            row = row - 3;
            if (row < 0) {
                row = 0;
            }
            if (row > boardSIze) {
                row = boardSIze;
            }
        } else if (boardSIze == 13) {
            row = row - 2;
            if (row < 0) {
                row = 0;
            }
            if (row > boardSIze) {
                row = boardSIze;
            }
        } else if (boardSIze == 9) {
            row = row - 1;
            if (row < 0) {
                row = 0;
            }
            if (row > boardSIze) {
                row = boardSIze;
            }
        }
    }


    /// <summary>
    /// Only the nearest hit on the given layer is tested, so a matching collider behind another hit
    /// on the same layer is not found.
    /// </summary>
    public bool RayCastCheck(string tag, string layer) {
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        bool canHitBoard = false;
        RaycastHit boardHit;
        LayerMask layerBtb = 1 << LayerMask.NameToLayer(layer);
        if (Physics.Raycast(ray, out boardHit, 12000, layerBtb.value)
            && boardHit.collider.gameObject != null && boardHit.collider.gameObject.tag == tag) {
            canHitBoard = true;
        }
        return canHitBoard;
    }

    /// <summary>
    /// Reads the same selected object as SelectedGameObj, with the same parsing and side effects on
    /// lastX/lastY.
    /// </summary>
    public bool NguiRaycastCheck(out int row, out int col) {
        row = -1;
        col = -1;
        bool success = false;
        if (UICamera.selectedObject != null) {
            if (UICamera.selectedObject.gameObject.tag == "pointColloder") {

                string selectedName = UICamera.selectedObject.gameObject.name;
                selectedName = selectedName.Replace("Colloder", string.Empty);
                string[] nameList = selectedName.Split(new string[] { "-" }, StringSplitOptions.None);
                row = Convert.ToInt32(nameList[0]);
                col = Convert.ToInt32(nameList[1]);
                lastX = col;
                lastY = row;
                success = true;
            } else {
                success = false;
            }
        } else {
            success = false;
        }
        return success;
    }
    /// <summary>
    /// This is the physics counterpart of the NGUI checks: it casts against the "Board" layer and
    /// parses only hits tagged "pointColloder".
    /// </summary>
    public bool RaycastHit(out int row, out int col) {
        row = -1;
        col = -1;
        bool success = false;
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        RaycastHit boardHit;
        LayerMask layerBtb = 1 << LayerMask.NameToLayer("Board");
        if (Physics.Raycast(ray, out boardHit, 12000, layerBtb.value)) {
            if (boardHit.collider.gameObject.tag == "pointColloder") {
                string name = boardHit.collider.gameObject.name;
                name = name.Replace("Colloder", string.Empty);
                string[] nameList = name.Split(new string[] { "-" }, StringSplitOptions.None);
                row = Convert.ToInt32(nameList[0]);
                col = Convert.ToInt32(nameList[1]);
                lastX = col;
                lastY = row;
                success = true;
            } else {
                success = false;
            }
        }
        return success;
    }
    public bool RaycastHit(out int row, out int col, out GameObject gameobj) {
        row = -1;
        col = -1;
        gameobj = null;
        bool success = false;
        Ray ray = camera.ScreenPointToRay(Input.mousePosition);
        RaycastHit boardHit;
        LayerMask layerBtb = 1 << LayerMask.NameToLayer("Board");
        if (Physics.Raycast(ray, out boardHit, 12000, layerBtb.value)) {
            // The hit object is returned even when its tag does not match, so callers can inspect
            // non-point hits while success stays false.
            gameobj = boardHit.collider.gameObject;

            if (gameobj.tag == "pointColloder") {

                string name = gameobj.name;
                name = name.Replace("Colloder", string.Empty);
                string[] nameList = name.Split(new string[] { "-" }, StringSplitOptions.None);
                row = Convert.ToInt32(nameList[0]);
                col = Convert.ToInt32(nameList[1]);
                lastX = col;
                lastY = row;
                success = true;
            } else {
                success = false;
            }
        }
        return success;
    }
    public bool SpecialRaycastHit(string tag, string layer) {

        bool success = false;
        // Uses Camera.main rather than this component's camera, unlike the other raycasts here.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit boardHit;
        LayerMask layerBtb = 1 << LayerMask.NameToLayer(layer);
        if (Physics.Raycast(ray, out boardHit, 12000, layerBtb.value)) {
            if (boardHit.collider.gameObject.tag == tag) {
                success = true;
            } else {
                success = false;
            }
        }
        return success;
    }


    #region confirm click part

    /// <summary>
    /// Clears the ban marker, cross line, hand confirmation and last-piece animation on ShareBoard
    /// before a new stone is shown.
    /// </summary>
    public void HideLastPieceComponent() {
        ShareBoard.Instance.HideBan();
        ShareBoard.Instance.HideCrossLine();
        ShareBoard.Instance.HideLittleHandConfirm();
        ShareBoard.Instance.HideLastPieceAnmi();
    }

    /// <summary>
    /// Chooses the action by BoardRoomType; room types other than Live, Game and ChessRcord fall
    /// through and do nothing.
    /// </summary>
    public void ConfirmClick() {
        if (BoardRoomType == RoomType.Live) {
            HideLastPieceComponent();
            LiveView.Instance.canShareDis = true;
            int index = 0;
            StoneColor stoneColor = StoneColor.SC_NONE;
            // Places the stone at lastCol, lastRow on the main board, passing the column before
            // the row. stoneColor and index are passed by reference, and the values written back
            // are not read afterwards.
            RoomManage.getRefBookRoom().PutStoneLocal(0L, ChessboardType.CT_MAIN, lastCol, lastRow, ref stoneColor, ref index);

            LiveView.Instance.OnRefresh();
            // After the stone is placed, the view is refreshed and the bottom bar is put into its
            // Try mode.
            LiveView.Instance.switchBottomBar(LiveView.BottomBarType.Try);

            if (XmlSetting.GetInstance().m_bSoundWatch) {
                ShareSounds.Instance.PlaySound(GameResPath.StoneSoundRes);
            }
        } else if (BoardRoomType == RoomType.Game) {
            // Game and record rooms hand confirmation to their own views and only log an error if
            // that view is absent.
            if (PutStoneView.Instance != null) {
                PutStoneView.Instance.confirmClick();
            } else {
                Log.Error("BoradCheck  exception  ConfirmClick PutStoneView.Instance  is null!");
            }
        } else if (BoardRoomType == RoomType.ChessRcord) {
            if (Record_PutStoneView.Instance != null) {
                Record_PutStoneView.Instance.confirmClick();
            } else {
                Log.Error("BoradCheck  exception  ConfirmClick Record_PutStoneView.Instance  is null!");
            }
        }
    }

    #endregion
}
