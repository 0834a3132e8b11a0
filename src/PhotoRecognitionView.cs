using System.IO;
using UnityEngine;
using sellalia;

/// <summary>
/// The photo board screen: the player picks the kind of board in the popup list, takes a photo or
/// picks one from the gallery (TakePhoto), and the photo comes back to OnTakePhotoCallback; the
/// board beside it is an empty board of that kind on the reference room, where stones are set by
/// PhotoPutStoneView while isTry holds. The recognition service itself is not part of the sources.
/// </summary>
public class PhotoRecognitionView : EventViewSceneBase
{
    public static PhotoRecognitionView Instance;
    public BoardPopupList popupList;
    public string CurrentRecognitionType = "全盘棋局";
    public int TargetResolution = 1024;
    public int MaxKB = 200;
    public int RemainNum = 10;
    public bool isTry;

    private TakePhoto takePhoto;
    private string PhotoPath;
    private string LastPhotoPath;
    private bool isTrend;

    public override string SceneName { get { return "ScenePrefab/PhotoRecognitionScene"; } }

    public override void OnEscapeKeyBack()
    {
        Back();
    }

    void Awake()
    {
        Instance = this;
        popupList = transform.Find("Bg/PopupList").GetComponent<BoardPopupList>();
        GameObject photo = transform.Find("TakePhoto").gameObject;
        takePhoto = photo.GetComponent<TakePhoto>();
        if (takePhoto == null)
            takePhoto = photo.AddComponent<TakePhoto>();
        PhotoPath = Application.persistentDataPath + "/photo_recognition.jpg";
        EventDelegate.Set(transform.Find("Bg/back").GetComponent<UIButton>().onClick, Back);
        EventDelegate.Set(transform.Find("Bg/camera").GetComponent<UIButton>().onClick, OpenCamera);
        EventDelegate.Set(transform.Find("TakePhoto/viewRoot/capture").GetComponent<UIButton>().onClick, takePhoto.CapturePhoto);
        EventDelegate.Set(transform.Find("TakePhoto/viewRoot/gallery").GetComponent<UIButton>().onClick, takePhoto.OpenGallerey);
        if (SceneManager.Instance.SceneCamera.GetComponent<PhotoPutStoneView>() == null)
            SceneManager.Instance.SceneCamera.AddComponent<PhotoPutStoneView>();
    }

    void Start()
    {
        if (popupList != null)
        {
            popupList.Init(CurrentRecognitionType, "全盘棋局,局部题目");
            popupList.onBoardTypeChanged = OnBoardTypeChanged;
            popupList.onPromptChanged = v => XmlSetting.GetInstance().SetIsShowPopupListPrompt(v == XmlSetting.SWITCH_ON);
        }
        isTry = false;
    }

    void OnDestroy()
    {
        if (SceneManager.Instance != null && SceneManager.Instance.SceneCamera != null && SceneManager.Instance.SceneCamera.GetComponent<PhotoPutStoneView>() != null)
            GameObject.DestroyImmediate(SceneManager.Instance.SceneCamera.GetComponent<PhotoPutStoneView>());
        if (Instance == this)
            Instance = null;
    }

    void OnBoardTypeChanged(string type)
    {
        CurrentRecognitionType = type;
    }

    void OpenCamera()
    {
        takePhoto.gameObject.SetActive(true);
        takePhoto.OpenCamera(this, PhotoPath);
    }

    /// <summary>
    /// The photo's path, or null when the player went back without one.
    /// </summary>
    public void OnTakePhotoCallback(string imagePath)
    {
        if (string.IsNullOrEmpty(imagePath) || !File.Exists(imagePath))
        {
            return;
        }
        LastPhotoPath = imagePath;
        if (RemainNum > 0)
        {
            RemainNum--;
        }

        // An empty board of the chosen kind, on which the player sets the position.
        Game game = new Game();
        RoomManage.getRefBookRoom().SetRoom(null);
        RoomManage.getRefBookRoom().SetChessbookData(game, null);
        // The player sets the stones as a try on it (PutStoneLocal takes stones only then).
        RoomManage.getRefBookRoom().StartTry();
        ShareBoard.Instance.ResetBoard();
        ShareBoard.Instance.SetBoardSize((int)game.rule().boardSize());
        ShareBoard.Instance.SetBoardVisable(true);
        ShareBoard.Instance.DrawAllBoardColloder();
        ShareBoard.Instance.DrawBoardBG();
        isTry = true;
        OnRefresh();
    }

    public bool CloseTrendIfOpen()
    {
        if (isTrend)
        {
            isTrend = false;
            ShareBoard.Instance.HideAllTrendPoint();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Redraws the board from the reference room.
    /// </summary>
    public void OnRefresh()
    {
        ChessData data = RoomManage.getRefBookRoom().GetChessData(ChessboardType.CT_CHESSBOOK);
        BoardSize bsize = BoardSize.BS_19;
        BoardCell[,] pCells = new BoardCell[19, 19];
        StoneColor next = StoneColor.SC_NONE;
        data.boardData().GetData(ref bsize, ref pCells, ref next);
        ShareBoard.Instance.RefreshBoard(pCells, bsize, isTry, RoomManage.getRefBookRoom().GetBoardOpStatus()._startRound, data.boardData()._currRound, XmlSetting.GetInstance().m_HandleNumberWatch, XmlSetting.GetInstance().m_WatchNumber);
    }

    public void Back()
    {
        popupList.HidePopupList();
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }
}
