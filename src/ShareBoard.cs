using System.Collections.Generic;
using UnityEngine;
using sellalia;

/// <summary>
/// The one Go board that the game, live, record and photo screens draw on. It keeps one child
/// object per point for the stones, the point colliders ("row-colColloder", tag
/// "pointColloder") that the put-stone views hit, and the marks: last move, ban sign, cross
/// line, the little hand that follows a drag and its confirm sign, trend points, the count label
/// and the coordinate labels. Stone colours follow RoomCommon.CHESS_COLOR (1 black, 2 white).
/// The instance is the component on the scene's board object; where a screen asks before one
/// exists, one is made on a new object of the current scene.
/// </summary>
public class ShareBoard : MonoBehaviour
{
	public static string[] letterArray = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T" };

	public static string[] numberArray = new string[] { "19", "18", "17", "16", "15", "14", "13", "12", "11", "10", "9", "8", "7", "6", "5", "4", "3", "2", "1" };

	public static string EatPieceSoundRes = "Audio/EatPiece";

	private static ShareBoard s_instance;

	public static ShareBoard Instance
	{
		get
		{
			if (s_instance == null)
			{
				new GameObject("ShareBoard").AddComponent<ShareBoard>();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Set when the board data changed; the owning view redraws in its LateUpdate and clears it.
	/// </summary>
	public bool NeedRefreshBoard;

	private int m_boardSize = 19;

	private ShareBoardStyle m_style = ShareBoardStyle.Wood;

	private bool m_soundEffect = true;

	private bool m_canRayCast = true;

	private int m_lastRow = -1;

	private int m_lastCol = -1;

	private int m_lastColor;

	private int m_lastRound;

	private GameObject m_board;

	private GameObject m_screen;

	private GameObject m_pieceRoot;

	private GameObject m_colliderRoot;

	private GameObject m_trendRoot;

	private GameObject m_coordinateRoot;

	private GameObject[,] m_pieces = new GameObject[19, 19];

	private GameObject m_ban;

	private GameObject m_crossLine;

	private GameObject m_littleHand;

	private GameObject m_littleHandConfirm;

	private GameObject m_lastPieceMark;

	private UILabel m_lastRoundLabel;

	private UILabel m_countLabel;

	private void Awake()
	{
		s_instance = this;
		m_board = Child(base.gameObject, "Board");
		m_pieceRoot = Child(m_board, "Pieces");
		m_colliderRoot = Child(m_board, "Colliders");
		m_trendRoot = Child(m_board, "Trend");
		m_coordinateRoot = Child(m_board, "Coordinate");
		m_ban = Child(m_board, "Ban");
		m_crossLine = Child(m_board, "CrossLine");
		m_littleHand = Child(m_board, "LittleHand");
		m_littleHandConfirm = Child(m_board, "LittleHandConfirm");
		m_lastPieceMark = Child(m_board, "LastPiece");
		m_lastRoundLabel = Child(m_board, "LastRound").AddComponent<UILabel>();
		m_countLabel = Child(m_board, "PieceCount").AddComponent<UILabel>();
		m_ban.AddComponent<UISprite>().spriteName = "jinshou";
		m_littleHand.AddComponent<UISprite>().spriteName = "xiaoshou";
		m_littleHandConfirm.AddComponent<UISprite>().spriteName = "queren";
		// The confirm sign is a button: a tap on it plays the stone it stands by (the put-stone
		// view on the scene camera confirms as its room does).
		UIEventListener.Get(m_littleHandConfirm).onClick = go => SceneManager.Instance.SceneCamera.GetComponent<BoardCheck>().ConfirmClick();
		m_lastPieceMark.AddComponent<UISprite>().spriteName = "zuihouyishou";
		HideMarks();
		m_lastRoundLabel.gameObject.SetActive(false);
		m_countLabel.gameObject.SetActive(false);
		m_board.SetActive(false);
	}

	private void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		child.transform.localScale = Vector3.one;
		return child;
	}

	/// <summary>
	/// The local position of a point: the board is 1200 wide whatever its size, row 0 on top.
	/// </summary>
	private Vector3 PointPosition(int row, int col)
	{
		float gap = 1200f / (m_boardSize + 1);
		float half = (m_boardSize - 1) / 2f;
		return new Vector3((col - half) * gap, (half - row) * gap, 0f);
	}

	private bool OnBoard(int row, int col)
	{
		return row >= 0 && col >= 0 && row < m_boardSize && col < m_boardSize;
	}

	private void Place(GameObject mark, int row, int col)
	{
		mark.transform.parent = m_board.transform;
		mark.transform.localPosition = PointPosition(row, col);
		mark.SetActive(OnBoard(row, col));
	}

	private void HideMarks()
	{
		m_ban.SetActive(false);
		m_crossLine.SetActive(false);
		m_littleHand.SetActive(false);
		m_littleHandConfirm.SetActive(false);
		m_lastPieceMark.SetActive(false);
	}

	public int GetBoardSize()
	{
		return m_boardSize;
	}

	public void SetBoardSize(int size)
	{
		size = (size == 9 || size == 13) ? size : 19;
		if (size != m_boardSize)
		{
			NGUITools.DestroyChildren(m_pieceRoot.transform);
			m_pieces = new GameObject[19, 19];
		}
		m_boardSize = size;
	}

	public void SetBoardStyle(ShareBoardStyle style)
	{
		m_style = style;
		UISprite bg = m_board.GetComponent<UISprite>();
		if (bg != null)
		{
			bg.spriteName = BoardSpriteName();
		}
	}

	private string BoardSpriteName()
	{
		return (m_style == ShareBoardStyle.Rock ? "rock" : "wood") + m_boardSize;
	}

	public void SetBoardVisable(bool visible)
	{
		m_board.SetActive(visible);
		m_screen = visible ? SceneManager.Instance.NowScene.transform.GetChild(0).gameObject : null;
	}

	/// <summary>
	/// The board is a part of the screen that shows it (as LiveScene's plBg/ShareBoardPrefab): it
	/// goes when that screen is replaced.
	/// </summary>
	private void Update()
	{
		if (m_board.activeSelf && m_screen == null)
		{
			m_board.SetActive(false);
		}
	}

	public void SetShareBoardPos(Vector3 pos)
	{
		base.transform.localPosition = pos;
	}

	public void SetShareBoardScale(Vector3 scale)
	{
		base.transform.localScale = scale;
	}

	public bool CanRayCastCheck()
	{
		return m_canRayCast && m_board.activeSelf;
	}

	/// <summary>
	/// Clears the stones, marks, trend points and colliders.
	/// </summary>
	public void ResetBoard()
	{
		NGUITools.DestroyChildren(m_pieceRoot.transform);
		NGUITools.DestroyChildren(m_colliderRoot.transform);
		HideAllTrendPoint();
		m_pieces = new GameObject[19, 19];
		HideMarks();
		HideLastPieceRoundNum();
		HidePieceCountLabel();
		m_lastRow = -1;
		m_lastCol = -1;
		NeedRefreshBoard = false;
	}

	public void DrawBoardBG()
	{
		UISprite bg = m_board.GetComponent<UISprite>();
		if (bg == null)
		{
			bg = m_board.AddComponent<UISprite>();
		}
		bg.spriteName = BoardSpriteName();
	}

	/// <summary>
	/// One collider per point, named "row-colColloder" with the tag "pointColloder", on the layer
	/// "Board" that the put-stone views cast their rays at.
	/// </summary>
	public void DrawAllBoardColloder()
	{
		NGUITools.DestroyChildren(m_colliderRoot.transform);
		float gap = 1200f / (m_boardSize + 1);
		for (int row = 0; row < m_boardSize; row++)
		{
			for (int col = 0; col < m_boardSize; col++)
			{
				GameObject point = Child(m_colliderRoot, row + "-" + col + "Colloder");
				point.tag = "pointColloder";
				point.layer = LayerMask.NameToLayer("Board");
				point.transform.localPosition = PointPosition(row, col);
				point.AddComponent<BoxCollider>().size = new Vector3(gap, gap, 1f);
			}
		}
	}

	/// <summary>
	/// Makes sure the point colliders exist (a drag may start before the board was drawn).
	/// </summary>
	public void DrawAdditionalCollider()
	{
		if (m_colliderRoot.transform.childCount != m_boardSize * m_boardSize)
		{
			DrawAllBoardColloder();
		}
	}

	public GameObject ShowPiece(int row, int col, int color)
	{
		if (!OnBoard(row, col))
		{
			return null;
		}
		GameObject piece = m_pieces[row, col];
		if (piece == null)
		{
			piece = Child(m_pieceRoot, "Piece" + row + "-" + col);
			piece.transform.localPosition = PointPosition(row, col);
			piece.AddComponent<UISprite>();
			m_pieces[row, col] = piece;
		}
		piece.GetComponent<UISprite>().spriteName = color == (int)RoomCommon.CHESS_COLOR.COLOR_WHITE ? "white" : "black";
		piece.SetActive(true);
		return piece;
	}

	public void HidePiece(int row, int col)
	{
		if (OnBoard(row, col) && m_pieces[row, col] != null)
		{
			m_pieces[row, col].SetActive(false);
		}
	}

	public void DrawBan(int row, int col)
	{
		Place(m_ban, row, col);
	}

	public void DrawBan(GameObject parent)
	{
		if (parent == null)
		{
			return;
		}
		m_ban.transform.parent = parent.transform;
		m_ban.transform.localPosition = Vector3.zero;
		m_ban.SetActive(true);
	}

	public void HideBan()
	{
		m_ban.SetActive(false);
	}

	public void DrawCrossLine(int row, int col)
	{
		Place(m_crossLine, row, col);
	}

	public void HideCrossLine()
	{
		m_crossLine.SetActive(false);
	}

	public void DrawLittleHand(int row, int col)
	{
		Place(m_littleHand, row, col);
	}

	public void HideLittleHand()
	{
		m_littleHand.SetActive(false);
	}

	/// <summary>
	/// The confirm sign at the point that a drag ended on; show false hides it.
	/// </summary>
	public void DrawLittleHandConfrim(int row, int col, bool show)
	{
		Place(m_littleHandConfirm, row, col);
		m_littleHandConfirm.SetActive(show && OnBoard(row, col));
	}

	public void HideLittleHandConfirm()
	{
		m_littleHandConfirm.SetActive(false);
	}

	public void DrawLastPieceAnmi(int row, int col, int color, bool hasAni)
	{
		m_lastRow = row;
		m_lastCol = col;
		m_lastColor = color;
		Place(m_lastPieceMark, row, col);
	}

	public void ShowLastPieceAnmi()
	{
		if (OnBoard(m_lastRow, m_lastCol))
		{
			Place(m_lastPieceMark, m_lastRow, m_lastCol);
		}
	}

	public void HideLastPieceAnmi()
	{
		m_lastPieceMark.SetActive(false);
	}

	public void ShowLastPiceceRoundNum()
	{
		if (OnBoard(m_lastRow, m_lastCol) && m_lastRound > 0)
		{
			m_lastRoundLabel.text = m_lastRound.ToString();
			Place(m_lastRoundLabel.gameObject, m_lastRow, m_lastCol);
		}
	}

	public void HideLastPieceRoundNum()
	{
		m_lastRoundLabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// The countdown shown on the last stone of the side to move (color 1 black, 2 white).
	/// </summary>
	public void DrawPieceCountLabel(int color, string text)
	{
		m_countLabel.text = text;
		m_countLabel.color = color == (int)RoomCommon.CHESS_COLOR.COLOR_BLACK ? Color.white : Color.black;
		if (OnBoard(m_lastRow, m_lastCol))
		{
			Place(m_countLabel.gameObject, m_lastRow, m_lastCol);
		}
		else
		{
			m_countLabel.gameObject.SetActive(true);
		}
	}

	public void HidePieceCountLabel()
	{
		m_countLabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// A territory point of the situation judgement: type 1 black, 2 white.
	/// </summary>
	public void ShowTrendPoint(int x, int y, int type)
	{
		GameObject point = Child(m_trendRoot, "Trend" + x + "-" + y);
		point.transform.localPosition = PointPosition(x, y);
		point.AddComponent<UISprite>().spriteName = type == 1 ? "trendblack" : "trendwhite";
	}

	public void HideAllTrendPoint()
	{
		NGUITools.DestroyChildren(m_trendRoot.transform);
	}

	public void ShowCoordinateNum()
	{
		NGUITools.DestroyChildren(m_coordinateRoot.transform);
		int first = 19 - m_boardSize;
		for (int i = 0; i < m_boardSize; i++)
		{
			UILabel letter = Child(m_coordinateRoot, "Letter" + i).AddComponent<UILabel>();
			letter.text = letterArray[i];
			letter.transform.localPosition = PointPosition(-1, i);
			UILabel number = Child(m_coordinateRoot, "Number" + i).AddComponent<UILabel>();
			number.text = numberArray[first + i];
			number.transform.localPosition = PointPosition(i, -1);
		}
		m_coordinateRoot.SetActive(true);
	}

	public void HideCoordinateNum()
	{
		m_coordinateRoot.SetActive(false);
	}

	public void SetPieceSoundEffectState(bool on)
	{
		m_soundEffect = on;
	}

	public void PlayEatPieceSoundEffect(uint count)
	{
		if (m_soundEffect && count > 0 && ShareSounds.Instance != null)
		{
			ShareSounds.Instance.PlaySound(EatPieceSoundRes);
		}
	}

	/// <summary>
	/// Draws the stones of the board data; see RefreshBoard for the hand numbers.
	/// </summary>
	public void InitEssentialBoardData(BoardCell[,] cells, BoardSize size, int startRound, int lastRound, int handleNumber, int showNumber)
	{
		SetBoardSize((int)size);
		DrawStones(cells, startRound, lastRound, handleNumber, showNumber);
	}

	/// <summary>
	/// Redraws every stone from the board data. handleNumber is the hand-number setting: 0 no
	/// numbers, 1 a number on every stone, 2 numbers on the last showNumber moves only. A stone's
	/// number is its move (cell round) counted from startRound.
	/// </summary>
	public void RefreshBoard(BoardCell[,] cells, BoardSize size, bool isTry, int startRound, int lastRound, int handleNumber, int showNumber)
	{
		SetBoardSize((int)size);
		DrawStones(cells, startRound, lastRound, handleNumber, showNumber);
	}

	/// <summary>
	/// The live explanation board: stones with their move numbers from startRound on.
	/// </summary>
	public void RefreshBoard(BoardCell[,] cells, int startRound, int lastRound)
	{
		DrawStones(cells, startRound, lastRound, 1, 0);
	}

	private void DrawStones(BoardCell[,] cells, int startRound, int lastRound, int handleNumber, int showNumber)
	{
		m_lastRound = lastRound - startRound + 1;
		for (int row = 0; row < m_boardSize; row++)
		{
			for (int col = 0; col < m_boardSize; col++)
			{
				BoardCell cell = (cells != null && row < cells.GetLength(0) && col < cells.GetLength(1)) ? cells[row, col] : null;
				if (cell == null || (cell.stone != StoneColor.SC_BLACK && cell.stone != StoneColor.SC_WHITE))
				{
					HidePiece(row, col);
					continue;
				}
				GameObject piece = ShowPiece(row, col, (int)cell.stone);
				UILabel number = piece.GetComponent<UILabel>();
				if (number == null)
				{
					number = piece.AddComponent<UILabel>();
				}
				int hand = cell.round - startRound + 1;
				bool show = cell.round > 0 && (handleNumber == 1 || (handleNumber == 2 && cell.round > lastRound - showNumber));
				number.text = show ? hand.ToString() : string.Empty;
				if (cell.round == lastRound)
				{
					m_lastRow = row;
					m_lastCol = col;
					m_lastColor = (int)cell.stone;
				}
			}
		}
	}
}
