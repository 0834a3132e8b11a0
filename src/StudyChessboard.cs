/*
 * Builds a 9 by 9 study board at start. It reads the Left_Top and Right_Bottom markers beside this
 * object, places 36 coordinate labels from their local positions and 81 stone cells from their
 * world positions, then shrinks and moves ParentRoot. Init must run first, because every later
 * step uses the start points and spacings it stores. Cells are named by column and row so
 * adapterCollider can find the edge and corner cells by name and enlarge their box colliders.
 */
using UnityEngine;

public class StudyChessboard : MonoBehaviour
{
    public GameObject qipan;
    public GameObject qizi;
    public GameObject icon;

    private GameObject Qizi;
    private GameObject Left_Top;
    private GameObject Right_Bottom;

    public GameObject LineH;
    public GameObject LineV;
    public GameObject crossH_Line;
    public GameObject CrossV_Line;

    public GameObject icon1;

    public GameObject woodyH;
    public GameObject woodyV;


    GameObject cross_V;
    GameObject cross_H;
    GameObject[]  arrgo;
    public static GameObject[,] arrgogo;
    float LineSpace;
    float WordSpace;
    public static float scale;
    GameObject[] m_number;
    GameObject[] m_letter;
    public GameObject number_letter;
    GameObject ob;
    GameObject oa;
    GameObject[] pointArr;

    public GameObject ParentRoot;


    public GameObject cameraLeft;
    public GameObject cameraRight;
    public GameObject BgLeft;
    public GameObject BgRight;

    /// <summary>
    /// Label start points and spacings, in the local space of the markers' parent.
    /// </summary>
    private Vector3 m_LineSignStartH;
	private Vector3 m_LineSignStartV;
	private float m_LineSpaceH;
	private float m_LineSpaceV;


	/// <summary>
	/// Cell start point and spacings, in world space, used by GetBoardPosition.
	/// </summary>
	private Vector3 m_StoneStartH;
	private Vector3 m_StoneStartV;
	private float m_SpaceH ;
	private float m_SpaceV ;

    /// <summary>
    /// Set by drawStoneCollider to 1, 2 or 3 for a selected board size of 9, 13 or 19; any other
    /// size leaves it as it was.
    /// </summary>
    public int size;
    // Use this for initialization
    void Start()
    {
		Init();
        DrawBoardLineSign();
        DrawChessBoard();
        drawStoneCollider();


    }
    private void Init()
    {
       

        Left_Top = this.transform.parent.Find("Left_Top").gameObject;
		Right_Bottom = this.transform.parent.Find("Right_Bottom").gameObject;

        // Letters go 23 above the top-left marker, and numbers go 24 to its left and 4 below it.
        m_LineSignStartH = new Vector3(Left_Top.transform.localPosition.x, Left_Top.transform.localPosition.y + 23f);
        m_LineSignStartV = new Vector3(Left_Top.transform.localPosition.x - 24f, Left_Top.transform.localPosition.y -4);
        // Dividing the marker span by 8 gives the gap between 9 lines; markers at x 0 and 400 give
        // a gap of 50, so the ninth line sits at 400.
        m_LineSpaceH = (Right_Bottom.transform.localPosition.x - Left_Top.transform.localPosition.x) / 8f;
        m_LineSpaceV = (Left_Top.transform.localPosition.y - Right_Bottom.transform.localPosition.y) / 8f;

        // Both vectors hold the same world point; GetBoardPosition takes x from the first and y
        // from the second.
        m_StoneStartH = new Vector3(Left_Top.transform.position.x, Left_Top.transform.position.y);
        m_StoneStartV = new Vector3(Left_Top.transform.position.x ,  Left_Top.transform.position.y);
        float a = Right_Bottom.transform.position.x - Left_Top.transform.position.x;
        float b = Left_Top.transform.position.y - Right_Bottom.transform.position.y;
        m_SpaceH = a / 8f;
        m_SpaceV = b / 8f;

    }



	private Vector3 GetAbsolutePosition(float x, float y,Vector3 relative)
	{
		return new Vector3(relative.x + x, relative.y + y,relative.z);
	}



	private Vector3 GetBoardPosition(float x, float y)
	{
		// Offsets from the top-left marker's world position and puts the result at z -1, in front
		// of the board.
		return new Vector3(m_StoneStartH.x + x, m_StoneStartV.y + y,-1f);
	}
    /// <summary>
    /// 数字坐标
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    GameObject LoadNumberResource(int index)
    {
        return new GameObject();
    }


    /// <summary>
    /// 字母坐标
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    GameObject LoadAlphaResource(int index)
    {
        return new GameObject();
    }

    void DrawChessBoard()
    {
        // Only scales ParentRoot to 70 percent and moves it down; no lines are drawn here.
        ParentRoot.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
        ParentRoot.transform.localPosition = new Vector3(0f,-111.04f,0f);
    }



    void DrawBoardLineSign()
    {

        // Each pass adds two clones, so 36 labels are appended under number_letter.
        for (int i = 0; i < 18; ++i)
        {
            var NUMBER = Instantiate(icon, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			NUMBER.GetComponent<UILabel>().color = new Color32(84, 60, 22, 255);
			NUMBER.GetComponent<UILabel>().fontSize = 30;
            NUMBER.transform.parent = number_letter.transform;

            var LETTER = Instantiate(icon, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			LETTER.GetComponent<UILabel>().color = new Color32(84, 60, 22, 255);			
			LETTER.GetComponent<UILabel>().fontSize = 30;
            LETTER.transform.parent = number_letter.transform;

        }

        // Labels are re-read by child order, so the indexing below assumes number_letter holds at
        // least 36 children in that order.
        int number_num = number_letter.transform.childCount;
        m_number = new GameObject[number_num];
        for (int i = 0; i < number_num; i++)
        {
            m_number[i] = number_letter.transform.GetChild(i).gameObject;
        }



        // Indices 0 to 8 become column letters along the top and 9 to 17 row numbers down the
        // left; with a gap of 50, letter 3 sits 150 right of the start and number 3 sits 150 below
        // it.
        for (int i = 0; i < 9; ++i)
        {
            m_number[i].GetComponent<UILabel>().text = ShareBoard.letterArray[i];
     
			m_number[i].transform.localPosition = new Vector3(m_LineSignStartH.x + m_LineSpaceH * i, m_LineSignStartH.y,-1f);

			m_number[i+9].GetComponent<UILabel>().text = ShareBoard.numberArray[i];
			m_number[i+9].transform.localPosition = new Vector3(m_LineSignStartV.x,m_LineSignStartV.y-m_LineSpaceV*i,-1f);
        }


        // A second set, indices 18 to 35, copies the texts and places of the first set but is left
        // inactive.
        for (int i = 0; i < 9; ++i)
        {
            m_number[i + 18].GetComponent<UILabel>().text = ShareBoard.letterArray[i];  
            m_number[i + 18].transform.localPosition = new Vector3(m_LineSignStartH.x + m_LineSpaceH * i, m_LineSignStartH.y, -1f);
            m_number[i + 18 + 9].GetComponent<UILabel>().text = ShareBoard.numberArray[i];
            m_number[i + 18 + 9].transform.localPosition = new Vector3(m_LineSignStartV.x, m_LineSignStartV.y - m_LineSpaceV * i, -1f);

            m_number[i + 18].SetActive(false);
            m_number[i + 18 + 9].SetActive(false);


        }
    }


    void drawStoneCollider()
    {
        // The selected board size only sets size; the loops below always build 9 by 9 cells.
        if (SingletonBase<AppData>.instance.m_SelectBoardSize == 9)
        {
            size = 1;
        }else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 13)
        {
            size = 2;
        }else if (SingletonBase<AppData>.instance.m_SelectBoardSize == 19)
        {
            size = 3;
        }
        for (int i = 0; i < 9; i++)
        {
            for (int j = 0; j < 9; j++)
            {
                // i is the column and j the row; each cell starts at the top-left marker and steps
                // right by m_SpaceH and down by m_SpaceV.
                Qizi = Instantiate(qizi, GetBoardPosition(m_SpaceH * i, -m_SpaceV * j), Quaternion.identity) as GameObject;
                // Bounds are read from the new instance, so the scale below stretches it to one
                // cell: bounds 2 wide with a gap of 0.5 give an x scale of 0.25.
                Vector3 stoneSize = Qizi.GetComponent<MeshFilter>().collider.bounds.size;//qizi Size
                Qizi.transform.localScale = new Vector3(m_SpaceH / stoneSize.x, m_SpaceV / stoneSize.y, 0.1f);

                // Assigning the parent keeps the world position, so the local z is reset to 0
                // right after.
                Qizi.transform.parent = qipan.transform;
                Qizi.transform.localPosition = new Vector3(Qizi.transform.localPosition.x, Qizi.transform.localPosition.y, 0f);

                // adapterCollider finds cells by this column-row name, so GameObject8-0 is the
                // top-right cell.
                Qizi.name = "GameObject" + i + "-" + j;
            }
        }


    }



    /// <summary>
    /// Enlarges the colliders of the outer cells outward: side columns widen to 2, the top row
    /// grows to 2 tall and the bottom row to 2.5. It must run after drawStoneCollider, since it
    /// finds cells by the names given there.
    /// </summary>
    private void adapterCollider()
    {
        // With the 81 cells as qipan's only children, child 20 is column 2, row 2 (2 × 9 + 2), an
        // inner cell whose collider gives the reference size and center.
        Vector3 stoneSize = qipan.transform.GetChild(20).GetComponent<BoxCollider>().size;
        Vector3 stoneCenter = qipan.transform.GetChild(20).GetComponent<BoxCollider>().center;
        for (int i = 0; i < 9; i++)
        {
            // Column 0 is the left edge, so its centers move left by 0.27.
            qipan.transform.FindChild("GameObject0-" + i).GetComponent<BoxCollider>().size = new Vector3(2, stoneSize.y, stoneSize.z);
            qipan.transform.FindChild("GameObject0-" + i).GetComponent<BoxCollider>().center = new Vector3(-0.27f, stoneCenter.y, stoneCenter.z);
        }
        for (int i = 0; i < 9; i++)
        {
            qipan.transform.FindChild("GameObject" + 8 + "-" + i).GetComponent<BoxCollider>().size = new Vector3(2, stoneSize.y, stoneSize.z);
            qipan.transform.FindChild("GameObject" + 8 + "-" + i).GetComponent<BoxCollider>().center = new Vector3(0.27f, stoneCenter.y, stoneCenter.z);
        }
        for (int i = 0; i < 9; i++)
        {
            // Row 0 is the top edge, so its centers move up by 0.41; the row 8 loop below moves
            // the bottom edge down by 0.63.
            qipan.transform.FindChild("GameObject" + i + "-0").GetComponent<BoxCollider>().size = new Vector3(stoneSize.x, 2, stoneSize.z);
            qipan.transform.FindChild("GameObject" + i + "-0").GetComponent<BoxCollider>().center = new Vector3(stoneCenter.x, 0.41f, stoneCenter.z);
        }
        for (int i = 0; i < 9; i++)
        {
            qipan.transform.FindChild("GameObject" + i + "-" + 8).GetComponent<BoxCollider>().size = new Vector3(stoneSize.x, 2.5f, stoneSize.z);
            qipan.transform.FindChild("GameObject" + i + "-" + 8).GetComponent<BoxCollider>().center = new Vector3(stoneCenter.x, -0.63f, stoneCenter.z);
        }
        // Corners are set last and take both enlargements, overwriting the one-axis sizes from the
        // edge loops. Child 0 is GameObject0-0, the first cell instantiated, on the same
        // assumption as child 20.
        qipan.transform.GetChild(0).GetComponent<BoxCollider>().size = new Vector3(2, 2, 1);
        qipan.transform.GetChild(0).GetComponent<BoxCollider>().center = new Vector3(-0.29f, 0.41f, stoneCenter.z);

        qipan.transform.FindChild("GameObject" + 8 + "-" + 0).GetComponent<BoxCollider>().size = new Vector3(2, 2, 1);
        qipan.transform.FindChild("GameObject" + 8 + "-" + 0).GetComponent<BoxCollider>().center = new Vector3(0.29f, 0.41f, stoneCenter.z);

        qipan.transform.FindChild("GameObject" + 0 + "-" + 8).GetComponent<BoxCollider>().size = new Vector3(2, 2.5f, 1);
        qipan.transform.FindChild("GameObject" + 0 + "-" + 8).GetComponent<BoxCollider>().center = new Vector3(-0.29f, -0.63f, stoneCenter.z);

        qipan.transform.FindChild("GameObject" + 8 + "-" + 8).GetComponent<BoxCollider>().size = new Vector3(2, 2.5f, 1);
        qipan.transform.FindChild("GameObject" + 8 + "-" + 8).GetComponent<BoxCollider>().center = new Vector3(0.29f, -0.63f, stoneCenter.z);
    }
}
