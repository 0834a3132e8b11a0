/*
 * Draws and clears stones and board decorations for the board shown on the photo recognition
 * screen. Each intersection is a child of StoneRoot named from its coordinates. DrawPiece(x, y)
 * looks that child up and replaces its contents with one stone prefab, chosen by color and by
 * whether the board is 9 by 9. ResetBoard restores the Left_Top grid transform and empties the
 * generated containers. SetBoardStyle switches between rock and wood looks by toggling halves of
 * the Left_Top children and the star points under PointRoot.
 */
using sellalia;
using UnityEngine;

public class PhotoRecognitionChessBoard : Record_chessboard
{
    /// <summary>
    /// Parent of the per-intersection objects that GetPutStoneGameObject finds by name.
    /// </summary>
    public Transform StoneRoot;

	public Transform PointRoot;

    public GameObject Whiteqizi;
    public GameObject Blackqizi;

    /// <summary>
    /// Larger stone prefabs, used only on 9 by 9 boards.
    /// </summary>
    public GameObject BigWhiteqizi;
    public GameObject BigBlackqizi;

    public void DrawPiece(int x, int y, StoneColor color)
    {
        GameObject item = GetPutStoneGameObject(x, y);
        DrawPiece(item, color, item.name);
    }

	/// <summary>
	/// Children are destroyed before the color is checked, so a color other than black or white
	/// leaves the cell empty. The new stone sits at the parent's world position, gets a smaller
	/// scale on 9 by 9 boards where the big prefab is used, and is named after the cell with a _1
	/// suffix.
	/// </summary>
	public void DrawPiece(GameObject parent,StoneColor color,string strName){
        NGUITools.DestroyChildren(parent.transform);

        GameObject prefab;
        if (color == StoneColor.SC_BLACK)
        {

            if (m_BoardSize == 9)
            {
                prefab = BigBlackqizi;
            }
            else
            {
                prefab = Blackqizi;
            }
        }
        else if (color == StoneColor.SC_WHITE)
        {
            if (m_BoardSize == 9)
            {
                prefab = BigWhiteqizi;
            }
            else
            {
                prefab = Whiteqizi;
            }

        }
        else
        {
            return;
        }
        if (m_BoardSize == 9)
        {
            GameObject stone = (GameObject)Instantiate(prefab, parent.transform.position, Quaternion.identity);
            stone.transform.parent = parent.transform;
            stone.transform.position = new Vector3(parent.transform.position.x, parent.transform.position.y, parent.transform.position.z);
            stone.transform.localScale = new Vector3(0.0065f, 0.005842001f, 1);
            stone.name = strName+ "_1";
        }
        else
        {
            GameObject stone = (GameObject)Instantiate(prefab, parent.transform.position, Quaternion.identity);
            stone.transform.parent = parent.transform;
            stone.transform.position = new Vector3(parent.transform.position.x, parent.transform.position.y, parent.transform.position.z);
            stone.transform.localScale = new Vector3(0.04f, 0.03595078f, 1);
            stone.name = strName + "_1";
        }
       
	}


    /// <summary>
    /// Puts Left_Top back at a fixed local position, rotation and uniform scale, and destroys the
    /// children of each container that exists. Clearing StoneRoot removes the named cells, so
    /// GetPutStoneGameObject returns null until they exist again.
    /// </summary>
    public void ResetBoard()
    {
        if (Left_Top != null)
        {
            Left_Top.transform.localPosition = new Vector3(-366.72f, 295.2f, 0);
            Left_Top.transform.localRotation = Quaternion.identity;
            Left_Top.transform.localScale = new Vector3(26.79988f,26.79988f,26.79988f);
            NGUITools.DestroyChildren(Left_Top.transform);
        }
        if (PointRoot != null)
        {
            NGUITools.DestroyChildren(PointRoot);
        }
        if (StoneRoot != null)
        {
            NGUITools.DestroyChildren(StoneRoot);
        }
        if (WoodStyleBoardSign != null)
        {
            NGUITools.DestroyChildren(WoodStyleBoardSign.transform);
        }
        if (RockStyleBoardSign != null)
        {
            NGUITools.DestroyChildren(RockStyleBoardSign.transform);
        }
        if (trendParent != null)
        {
            NGUITools.DestroyChildren(trendParent.transform);
        }
    }

    public override GameObject GetPutStoneGameObject(int x, int y)
    {
        // Cells are named GameObject{x}-{y}, so (3, 4) looks up GameObject3-4; a missing cell logs
        // an error and yields null.
        Transform found = StoneRoot.Find("GameObject" + x + "-" + y);
        GameObject go = found != null ? found.gameObject : null;
        if (go == null)
        {
            Debug.LogError("Invalid coordinate: " + x + "," + y);
        }
        return go;
    }

    /// <summary>
    /// Left_Top is read as 4 * size children: the first 2 * size belong to the rock look and the
    /// rest to the wood look. Example at size 19: rock uses indices 0..37 and wood uses 38..75, and
    /// each wood child i takes the scale of child i - 38.
    /// </summary>
    public override void SetBoardStyle(BoardStyle style)
    {
        if (style == BoardStyle.Rock)
        {
            GetComponent<UISprite>().spriteName = "SZJIESUAN";
            this.RockStyleBoardSign.SetActive(true);
            this.WoodStyleBoardSign.SetActive(false);
            for (int i = 0; i < m_BoardSize * 4; i++)
            {
                if (i < m_BoardSize * 2)
                {
                    Left_Top.transform.GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    Left_Top.transform.GetChild(i).gameObject.SetActive(false);

                    Left_Top.transform.GetChild(i).transform.localScale = new Vector3(Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.x, Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.y, Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.z);
                }
            }
            // Star points are point0..point17. At size 19 the rock look shows 0-8 and hides 9-17;
            // at other sizes it shows 0-4 and hides 5-13, leaving 14-17 as they were.
            for (int i = 0; i < 18; i++)
            {
                if (m_BoardSize == 19)
                {
                    if (i < 9)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                    else
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                }
                else if (m_BoardSize == 13)
                {
                    if (i < 5)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                    else if (i < 14)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (i < 5)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                    else if (i < 14)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                }
            }
        }
        else if (style == BoardStyle.Wood)
        {
            // The line children are toggled the opposite way from the rock case, and the wood
            // children again copy their partner's scale.
            GetComponent<UISprite>().spriteName = "MZJIESUAN";
            this.RockStyleBoardSign.SetActive(false);
            this.WoodStyleBoardSign.SetActive(true);
            for (int i = 0; i < m_BoardSize * 4; i++)
            {
                if (i < m_BoardSize * 2)
                {
                    Left_Top.transform.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    Left_Top.transform.GetChild(i).gameObject.SetActive(true);
                    Left_Top.transform.GetChild(i).transform.localScale = new Vector3(Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.x, Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.y, Left_Top.transform.GetChild(i - m_BoardSize * 2).transform.localScale.z);
                }
            }
            // At size 19 the wood look hides points 0-8 and shows 9-17; at other sizes it hides
            // 0-8 and shows 9-13, again leaving 14-17 untouched.
            for (int i = 0; i < 18; i++)
            {
                if (m_BoardSize == 19)
                {
                    if (i < 9)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                    else
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                }
                else if (m_BoardSize == 13)
                {
                    if (i < 9)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                    else if (i < 14)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (i < 9)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(false);
                    }
                    else if (i < 14)
                    {
                        PointRoot.Find("point" + i).gameObject.SetActive(true);
                    }
                }
            }
        }

        

    }
}
