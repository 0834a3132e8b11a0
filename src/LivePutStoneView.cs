/*
 * Handles stone placement on the live-broadcast board. A press on the board previews a stone for
 * the side to move, or draws a ban mark where the main board data refuses the move. Dragging moves
 * that preview until the finger lifts. On release, the confirmation mode read from XmlSetting
 * decides what follows: a bottom confirm bar, a confirm marker beside the stone, or an immediate
 * ConfirmClick. Four arrow buttons nudge the same preview one point at a time, and lastRow/lastCol
 * carry the previewed point between presses, drags and nudges, with all drawing going through
 * ShareBoard.Instance.
 */
using UnityEngine;
using sellalia;

public class LivePutStoneView : BoardCheck 
{
	/// <summary>
	/// Set in Awake, so other views reach the live placement view through it.
	/// </summary>
	public static LivePutStoneView Instance;

	public static int lastX = -1;
	public static int lastY = -1;

	/// <summary>
	/// Recomputed from the side to move on each press and on each drag frame; the arrow buttons
	/// reuse whatever value was last computed.
	/// </summary>
	public static int color = (int)RoomCommon.CHESS_COLOR.COLOR_BLACK;
	public static GameObject Temp;
	void Awake()
	{
		Instance = this;
		setXml = XmlSetting.GetInstance ();
	}

	private UIButton confirmPutStoneButton;
	private UIButton leftButton;
	private UIButton rightButton;
	private UIButton upButton;
	private UIButton downButton;

	void Start()
	{
		Log.Info (" LivePutStoneView Is start!");
		// Placement is switched off for the isMingju case, and while it is false Update returns
		// before any board hit test.
		IsEnablePutStone = !GuessData.instance.isMingju;
		SetRoomType (RoomType.Live);
		SetBoardLayer ("Board");
		// Buttons are found by scene path; if the hierarchy changes, Find returns null and the
		// GetComponent call throws a NullReferenceException.
		confirmPutStoneButton = SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/BottomBarConfirmPutStone/confirm_put_stone").GetComponent<UIButton> ();
		EventDelegate.Set (confirmPutStoneButton.onClick, ConfirmClick);

		leftButton = SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/BottomBarConfirmPutStone/left").GetComponent<UIButton> ();
		EventDelegate.Set (leftButton.onClick, onLeftButtonClick);

		rightButton = SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/BottomBarConfirmPutStone/right").GetComponent<UIButton> ();
		EventDelegate.Set (rightButton.onClick, onRightButtonClick);

		upButton = SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/BottomBarConfirmPutStone/up").GetComponent<UIButton> ();
		EventDelegate.Set (upButton.onClick, onUpButtonClick);

		downButton = SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/BottomBarConfirmPutStone/down").GetComponent<UIButton> ();
		EventDelegate.Set (downButton.onClick, onDownButtonClick);

		// Both chat arrows share one handler, which toggles the chat area size.
		UIEventListener.Get (SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/CliclArrow1").gameObject).onClick = ClickArrow;
		UIEventListener.Get (SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/aboveScrollview/CliclArrow2").gameObject).onClick = ClickArrow;
	}
	private void ClickArrow(GameObject go){
		OnClickTwice ();
	}
	/// <summary>
	/// Used by the arrow buttons with the stored lastRow/lastCol passed in as x/y, so the
	/// crosshair, the preview stone and the ban mark all land on one point.
	/// </summary>
	void drawTempStone(int x,int y)
	{
		ShowCrossLine (lastRow, lastCol);
		if (CanPutStone(x,y))
		{//可以放子
			Temp = DrawPiece(x,y,color,true);
			confirmBtnState (true);
		}
		else
		{//不是可以放
			DrawBan(lastRow,lastCol);
			confirmBtnState (false);
		}
	}
	/// <summary>
	/// Each arrow handler clears the old preview first: a stone exists only where the point is
	/// legal, and a ban mark otherwise. It then steps one point and clamps to the board; e.g. on a
	/// board of size 19, pressing right at column 18 leaves it at 18.
	/// </summary>
	void onLeftButtonClick()
	{
		if (CanPutStone (lastRow, lastCol)) {
			HideLastPiece ();
		}
		HideBan ();
		lastCol--;
		if (lastCol < 0) {
			lastCol = 0;
		}
		drawTempStone (lastRow, lastCol);
	}
	void onRightButtonClick()
	{
		if (CanPutStone (lastRow, lastCol)) {
			HideLastPiece ();
		}
		HideBan ();
		lastCol++;
		if (lastCol > ShareBoard.Instance.GetBoardSize () - 1) {
			lastCol = ShareBoard.Instance.GetBoardSize () - 1;
		}
		drawTempStone (lastRow, lastCol);
	}
	void onUpButtonClick()
	{
		if (CanPutStone (lastRow, lastCol)) {
			HideLastPiece ();
		}
		HideBan ();
		lastRow--;
		if (lastRow < 0) {
			lastRow = 0;
		}
		drawTempStone (lastRow, lastCol);
	}
	void onDownButtonClick()
	{
		if (CanPutStone (lastRow, lastCol)) {
			HideLastPiece ();
		}
		HideBan ();
		lastRow++;
		if (lastRow > ShareBoard.Instance.GetBoardSize () - 1) {
			lastRow = ShareBoard.Instance.GetBoardSize () - 1;
		}
		drawTempStone (lastRow, lastCol);
	}

	/// <summary>
	/// Only in try mode does this put the bottom bar back to the Try layout.
	/// </summary>
	public void ResetConfirmState()
	{
		if(LiveView.Instance.isTry)
			LiveView.Instance.switchBottomBar (LiveView.BottomBarType.Try);
	}
	//记录落子左边
	void SetLastXY(int x,int y)
	{
		lastX = x;
		lastY = y;
	}
	//隐藏禁手符号
	void HideBan()
	{
		ShareBoard.Instance.HideBan ();
	}
	//禁手符号
	void DrawBan(int row,int col)
	{
		ShareBoard.Instance.DrawBan (row, col);
	}
	void DrawBan(GameObject parent)
	{
		ShareBoard.Instance.DrawBan (parent);
	}
	//隐藏上一个棋子
	public void HideLastPiece()
	{
		// Callers guard this with CanPutStone on the same point, so only a preview on an open
		// point is hidden, not a stone the board data rejects.
		ShareBoard.Instance.HidePiece (lastRow, lastCol);
	}
	//落子
	GameObject DrawPiece(int x,int y,int color,bool btemp = true)
	{
		// The shown piece is also stored in the static Temp; callers may keep it again as
		// CurrentPiece.
		return Temp = ShareBoard.Instance.ShowPiece (x, y, color);
	}
	void ShowCrossLine(int row,int col)
	{
		ShareBoard.Instance.DrawCrossLine (row, col);
	}
	/// <summary>
	/// From full screen it shrinks the chat area back, shows CliclArrow2 and hides CliclArrow1.
	/// Otherwise it enlarges the area and shows CliclArrow2 when IsBiggerTelArea is set,
	/// CliclArrow1 when it is not.
	/// </summary>
	private void OnClickTwice(){
		//铺满大厅评论区
		TalkAreaOnceFlag = true;
		if (BroadChatView.instance.IsFullScreen) {
			BroadChatView.instance.CancelShowFullScreenTalkArea ();
			SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/CliclArrow1").gameObject.SetActive (false);
			SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/aboveScrollview/CliclArrow2").gameObject.SetActive (true);
		} else {
			BroadChatView.instance.DoubleClickShowBiggerTelArea ();
			SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/aboveScrollview/CliclArrow2").gameObject.SetActive (BroadChatView.instance.IsBiggerTelArea);
			SceneManager.Instance.NowScene.transform.Find ("LiveScene/plBg/Bottom/ChatBG/TelRoom/RoomChat/CliclArrow1").gameObject.SetActive (!BroadChatView.instance.IsBiggerTelArea);		
		}
	}
	private void ClickTimeCheck()
	{
	}
	//判断是否双击，如果是双击，则开始试下，如果是单击，忽略操作
	private int BoardClickTimeCheck()
	{
		int clickResult = -1;
		if (boardTriggerTime == 0) {
			boardTriggerTime = Utility.GetMillSecondsTimeStamp();
			//判断是否第一次进入
			if (!SHowOnceFlag) {//第一次进入提醒
				// The tip is delayed 0.31 s, just past the 301 ms window, so a quick second tap
				// can cancel it below before it shows.
				Invoke("ShowDoubleClickBoardTip", 0.31f);
				clickResult = 1;
			}
			return clickResult;
		}

		if(!SHowOnceFlag)
			CancelInvoke ("ShowDoubleClickBoardTip");

		if (Utility.GetMillSecondsTimeStamp () - boardTriggerTime < 500) {
				OnBoardClickTwice ();
				clickResult = 0;
		}

		// The stored time is cleared after every second tap, fast or slow, so the next tap starts
		// a new pair.
		boardTriggerTime = 0;
		return clickResult;
	}
	//单击屏幕提醒
	private void ShowDoubleClickBoardTip()
	{
		SHowOnceFlag = true;
		MessageBox.ShowBoxCopy(this.gameObject,"双击棋盘开始试下",BaseBox.EnumBoxType.Tip,0,false,1.5f);
	}
	//双击之后开始试下
	private void OnBoardClickTwice()
	{
		// Marks the tip as seen, so later first taps stop scheduling it.
		SHowOnceFlag = true;
		if (!LiveView.Instance.isTry) {
			LiveView.Instance.StartTry ();
		}
	}
	//双击评论区提示
	private void ShowTalkAreaTip()
	{
		if(BroadChatView.instance.IsBiggerTelArea)
			return;
		TalkAreaOnceFlag = true;
		MessageBox.ShowBoxCopy(this.gameObject,"双击评论区最大化",BaseBox.EnumBoxType.Tip,0,false,1.5f);
	}
	//判断下子
	private bool RaycastClickCheck()
	{
		if(!BroadChatView.instance.IsTelChoose)
			return false;
		bool hitBackground = false;
		Ray ray = SceneManager.Instance.MainCamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit))
		{
			GameObject hitObj = hit.collider.gameObject;
			if(hitObj.name == "Background")
			{
				ClickTimeCheck();
				hitBackground = true;
			}
		}
		return hitBackground;
	}

	public bool CanPutStone(int row, int col)
	{
		RefBookRoom room = RoomManage.getRefBookRoom ();
		ChessData chessData = room.GetChessData (sellalia.ChessboardType.CT_MAIN);

		// Board data takes the column first, hence (col,row).
		if (chessData.GetBoardData ().CanMoveAt(col,row))
		{
			return true;
		}
		return false;
	}

	void confirmBtnState(bool value)
	{
		// The button is null until Start has found it.
		if (confirmPutStoneButton != null) {
			confirmPutStoneButton.isEnabled = value;
		}
	}
	/// <summary>
	/// 打开开关则可以落子 主要用来控制明局不让落子
	/// </summary>
	public bool IsEnablePutStone{ get;set;}

	private bool canDrag;

	public int doubleClickCount;

	private double TriggerTime;//单击时长
	private double boardTriggerTime;
	private double gapTime;
	public bool SHowOnceFlag;
	public bool TalkAreaOnceFlag;
	public static Vector2 dragsize;
	public bool isStartClick = false;
	public static GameObject CurrentPiece;
	public XmlSetting setXml;
	/// <summary>
	/// Per-frame input flow, in order: expire the tap timers, skip while the share panel is open or
	/// a UI element was pressed, then handle press, drag and release on the board. Each early
	/// return skips all later stages for that frame.
	/// </summary>
	void Update()
	{
		if (!ShareBoard.Instance.CanRayCastCheck ()) {
			return;
		}
		// Tap times older than 301 ms are dropped each frame, which bounds the double-tap window.
		if (TriggerTime != 0 && Utility.GetMillSecondsTimeStamp () - TriggerTime > 301) {
			TriggerTime = 0;
		}
		if (boardTriggerTime != 0 && Utility.GetMillSecondsTimeStamp () - boardTriggerTime > 301) {
			boardTriggerTime = 0;
		}

		if (LiveView.Instance.shareH5.activeSelf) {
			return;
		}


		if (Input.GetMouseButtonDown (0))
		{
			RaycastClickCheck ();
			if (IsClickUI ())
				return;
		}

		if (!IsEnablePutStone)
		{
			return;
		}
		int row;
		int col;
		GameObject hitObj;

		// A press starts placement only when the ray hits a board point inside the board size. A
		// press that closes the trend panel is consumed.
		if (Input.GetMouseButtonDown (0) && (RaycastHit(out row,out col,out hitObj))) {
			if (row > ShareBoard.Instance.GetBoardSize() - 1 || col > ShareBoard.Instance.GetBoardSize() - 1) {
				Log.Error (" LivePutStoneView  out of Size row:  " + row + " col : " + col);
				return;
			}
			if (LiveView.Instance.CloseTrendIfOpen ()) {
				return;
			}
			// Outside try mode the press must be the second of a double tap; that tap starts try
			// mode and then falls through to place the preview.
			if (!LiveView.Instance.isTry) {
				if (BoardClickTimeCheck() != 0) {
					return;
				}
			}

			StoneColor currStone = RoomManage.getRefBookRoom ().GetChessData (sellalia.ChessboardType.CT_MAIN).GetBoardData ().GetCurrStone ();
			color = (int)((currStone == StoneColor.SC_BLACK )?RoomCommon.CHESS_COLOR.COLOR_BLACK:RoomCommon.CHESS_COLOR.COLOR_WHITE);
			HideBan();
			ShareBoard.Instance.HideLittleHandConfirm ();

			canDrag = true;

			//清除上一个自己走的棋子
			{
				// The previous preview is removed before the new one is drawn; HideBan above has
				// already cleared any ban mark.
				if (CanPutStone(lastRow,lastCol))
				{
					HideLastPiece();
				}
			}

			if (CanPutStone(row,col))
			{//可以放子
				CurrentPiece = DrawPiece(row,col,color,true);
				confirmBtnState (true);
			}
			else
			{//不是可以放
				DrawBan(row,col);
				confirmBtnState (false);
			}
			ShowCrossLine(row,col);
			// The stored point is what later drags, nudges, the release and the confirmation act
			// on.
			SetLastPos(row,col);



		}
		// While the finger is held, each frame re-hits the board and redraws only when the point
		// differs from the stored one.
		if (canDrag)
		{
			int dragRow = -1;
			int dragCol = -1;
			GameObject dragHitObj;
			//判断当前颜色
			StoneColor currStone = RoomManage.getRefBookRoom ().GetChessData (sellalia.ChessboardType.CT_MAIN).GetBoardData ().GetCurrStone ();
			color = (int)((currStone == StoneColor.SC_BLACK )?RoomCommon.CHESS_COLOR.COLOR_BLACK:RoomCommon.CHESS_COLOR.COLOR_WHITE);

			ShareBoard.Instance.DrawAdditionalCollider ();
			if(RaycastHit(out dragRow,out dragCol,out dragHitObj) && !IsSameToLastOne(dragRow,dragCol))
			{
				checkPosTransform (ref dragRow, ref dragCol, 19);
				HideBan ();
				ShareBoard.Instance.HideLittleHandConfirm ();

				//清除上一个自己走的棋子
				if (CanPutStone(lastRow,lastCol))
				{
					HideLastPiece();
				}
				if (CanPutStone(dragRow,dragCol))
				{//可以放子
					HideBan();
					confirmBtnState (true);
					CurrentPiece = DrawPiece(dragRow,dragCol,color,true);
				}
				else
				{//不是可以放
					DrawBan(dragRow,dragCol);
					confirmBtnState (false);
				}
				SetLastPos(dragRow,dragCol);
				ShowCrossLine(dragRow,dragCol);
				// During the drag, the bottom bar follows the confirmation setting.
				if (setXml.IsTryingPutStoneBottomConfirmEnabled ()) {
					LiveView.Instance.switchBottomBar (LiveView.BottomBarType.ConfirmPutStone);
				} else {
					LiveView.Instance.switchBottomBar (LiveView.BottomBarType.Try);
				}
				ShareBoard.Instance.DrawLittleHand (dragRow, dragCol);
			}
		}
		//手指抬起
		if (Input.GetMouseButtonUp(0) && canDrag)
		{

			// On release the confirmation mode decides the next step. The bottom-bar mode enables
			// its confirm button only for a legal point, and the follow-stone mode draws a confirm
			// marker marked legal or not; with neither mode, nothing is shown here.
			canDrag = false;
			ShareBoard.Instance.HideLittleHand();
			if (CanPutStone (lastRow, lastCol)) {
				if(setXml.IsTryingPutStoneBottomConfirmEnabled())
				{
					LiveView.Instance.switchBottomBar (LiveView.BottomBarType.ConfirmPutStone);
					confirmBtnState (true);
				}
				else if(setXml.IsTryingPutStoneFollowStoneConfirmEnabled())
				{
					ShareBoard.Instance.DrawLittleHandConfrim (lastRow, lastCol,true);
				}
				
			}
				
			else {
				if(setXml.IsTryingPutStoneBottomConfirmEnabled())
				{
					LiveView.Instance.switchBottomBar (LiveView.BottomBarType.ConfirmPutStone);
					confirmBtnState (false);
				}
				else if(setXml.IsTryingPutStoneFollowStoneConfirmEnabled())
				{
					ShareBoard.Instance.DrawLittleHandConfrim (lastRow, lastCol,false);
				}
			}




			// In the no-confirm mode, a legal point is committed right away through ConfirmClick.
			if (CanPutStone (lastRow, lastCol) && setXml.IsTryingPutStoneNoneConfirmEnabled())
			{
				ConfirmClick();
			}
		}
	}
}
