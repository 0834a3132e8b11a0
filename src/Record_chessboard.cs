using UnityEngine;

/// <summary>
/// The board of the record scene. The stones are drawn by ShareBoard; this keeps the board size of
/// the record being opened (set before the scene opens) and the look of the board: the line
/// anchor Left_Top, the wood and rock star-point signs and the trend marks' parent.
/// </summary>
public class Record_chessboard : MonoBehaviour
{
    public static Record_chessboard Instance;
    public static int m_BoardSize = 19;

    public GameObject Left_Top;
    public GameObject WoodStyleBoardSign;
    public GameObject RockStyleBoardSign;
    public GameObject trendParent;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The point object at (x, y): the child "x-y" of Left_Top, or null.
    /// </summary>
    public virtual GameObject GetPutStoneGameObject(int x, int y)
    {
        if (Left_Top == null)
        {
            return null;
        }
        Transform found = Left_Top.transform.Find(x + "-" + y);
        return found != null ? found.gameObject : null;
    }

    public virtual void SetBoardStyle(BoardStyle style)
    {
        if (RockStyleBoardSign != null)
        {
            RockStyleBoardSign.SetActive(style == BoardStyle.Rock);
        }
        if (WoodStyleBoardSign != null)
        {
            WoodStyleBoardSign.SetActive(style == BoardStyle.Wood);
        }
        if (ShareBoard.Instance != null)
        {
            ShareBoard.Instance.SetBoardStyle(style == BoardStyle.Rock ? ShareBoardStyle.Rock : ShareBoardStyle.Wood);
        }
    }
}
