/*
 * Runs a camera capture panel for a PhotoRecognitionView. OpenCamera stores the view and save
 * path, and its first call starts a coroutine that asks for camera permission, plays the first
 * device and sizes the preview once a frame arrives. CapturePhoto pauses the feed, saves a square
 * screen grab of the preview as a JPEG and passes its path on, while OpenGallerey hands the path
 * and limits to native code instead. The back button and capture both end in OnTakePhotoCallback,
 * which hides the panel, stops the camera and forwards the path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TakePhoto : MonoBehaviour 
{
    public UIButton TakePhotoBackButton;
    public UITexture PreviewTexture;
    public GameObject ViewRoot;

    /// <summary>
    /// Requested as both width and height; the device may pick another size, so the preview is
    /// sized from the live texture instead.
    /// </summary>
    int PictureWidth=1024;
    /// <summary>
    /// 调用下面摄像头拍摄图片
    /// </summary>
    WebCamTexture webcamTexture;

    string PictureSavePath;

    /// <summary>
    /// 主摄像机
    /// </summary>
    Camera PhotoCamera;

    /// <summary>
    /// 识别界面
    /// </summary>
    PhotoRecognitionView recognitionView;

    /// <summary>
    /// Set only once a camera frame has arrived; until then every OpenCamera call starts
    /// StartOpenCamera again.
    /// </summary>
    bool isInit = false;

    void Awake()
    {
        EventDelegate.Set(TakePhotoBackButton.onClick,OnTakePhotoBackButtonClick);
    }

    public void OnTakePhotoBackButtonClick()
    {
        this.gameObject.SetActive(false);
        if (webcamTexture != null)
            webcamTexture.Stop();

        OnTakePhotoCallback(null);       
    }

    /// <summary>
    /// 用摄像头取景,采集图片
    /// </summary>
    public void OpenCamera(PhotoRecognitionView view, string savePath)
    {
        recognitionView = view;
        recognitionView.popupList.HidePopupList();
        PictureSavePath = savePath;
        if (isInit==false)
        {
            // Stays hidden until the preview is sized, and for good if permission is denied or no
            // camera exists.
            ViewRoot.SetActive(false);
            StartCoroutine(StartOpenCamera());
        }
        else if(webcamTexture!=null)
        {
            ViewRoot.SetActive(true);
            webcamTexture.Play();
        }      
    }

    IEnumerator StartOpenCamera()
    {
        PhotoCamera = UICamera.mainCamera;
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            WebCamDevice[] devices = WebCamTexture.devices;
            if (devices.Length > 0)
            {
                string Mydevice = devices[0].name;

                webcamTexture = new WebCamTexture(Mydevice);
                webcamTexture.requestedWidth = PictureWidth/*请求的宽图宽*/;
                webcamTexture.requestedHeight = PictureWidth/*请求的图片高*/;
                webcamTexture.requestedFPS = 12;//请求的帧率
                webcamTexture.Play();
                // The texture's size is read only after a frame arrives, since before that it is
                // not yet the camera's size.
                while (!webcamTexture.didUpdateThisFrame)
                    yield return null;

                // Keeps the preview height and matches the feed's aspect ratio: a 600-high preview
                // with a 1024x768 feed becomes 600*1024/768 = 800 wide.
                PreviewTexture.width = Mathf.RoundToInt((float)PreviewTexture.height * webcamTexture.width / webcamTexture.height);
                PreviewTexture.mainTexture = webcamTexture;
                PreviewTexture.transform.localRotation = Quaternion.Euler(0, 0, -webcamTexture.videoRotationAngle);

                isInit = true;
                ViewRoot.SetActive(true);
            }
        }
            
    }
    /// <summary>
    /// 拍摄照片
    /// </summary>
    public void CapturePhoto()
    {
        /*在拍照的时候,如果弹出机构列表框,拍照后会有问题,暂时先隐藏机构列表框*/
        recognitionView.popupList.HidePopupList();   
        // Reads RemainNum from the parent's component, so this object must sit directly under a
        // PhotoRecognitionView.
        if (transform.parent.GetComponent<PhotoRecognitionView>().RemainNum==0)//此次识别结果可用次数为0的情况
        {
            MessageBox.ShowBox(gameObject, "提示", "今天的使用次数已经用完");
            return;
        }
        transform.Find("viewRoot/jiaokuang").gameObject.SetActive(false);
        ShareSounds.Instance.PlaySound(GameResPath.CameraClickRes);
        StartCoroutine(StartCapturePhoto());
    }

    public IEnumerator StartCapturePhoto()
    {
        webcamTexture.Pause();
        // Waiting for the frame's end lets ReadPixels copy the finished screen image, which the
        // pause above keeps still.
        yield return new WaitForEndOfFrame();
        // Square of side min(width, height) around the preview's local origin: an 800x600 preview
        // gives corners (-300,-300) and (300,300).
        float photoWidth = Mathf.Min((float)PreviewTexture.width, (float)PreviewTexture.height);
        //换算预览图在像素空间的坐标，方便确定截图参数
        Vector3 localLeftTop = new Vector3(-photoWidth * 0.5f, -photoWidth * 0.5f,0);
        Vector3 localRightBottom = new Vector3(photoWidth * 0.5f, photoWidth * 0.5f, 0);

        //换算局部正方形摄像头截图在屏幕空间的坐标位置，取得图片宽度
        Vector3 screenLeftTop = PhotoCamera.WorldToScreenPoint(PreviewTexture.transform.TransformPoint(localLeftTop));
        Vector3 screenRightBottom = PhotoCamera.WorldToScreenPoint(PreviewTexture.transform.TransformPoint(localRightBottom));
        // Ceiling the left edge and flooring the right keep the square on whole pixels: edges at
        // 100.4 and 700.9 give 700 - 101 = 599.
        int picWidth = Mathf.FloorToInt(screenRightBottom.x) - Mathf.CeilToInt(screenLeftTop.x);

        //图片宽度不能大于原图片           
        picWidth = Mathf.Min(picWidth, Screen.width);

        Texture2D tex2D = new Texture2D(picWidth, picWidth);
        // The rectangle's y is taken from the left-top point because local -y maps to the
        // lower screen edge while screen y grows upward, so this is the lower edge in screen
        // space.
        Rect rect = new Rect(Mathf.CeilToInt(screenLeftTop.x), Mathf.CeilToInt(screenLeftTop.y), picWidth, picWidth);
        tex2D.ReadPixels(rect, 0, 0);
        tex2D.Apply();

        byte[] byt = tex2D.EncodeToJPG();
        System.IO.File.WriteAllBytes(PictureSavePath, byt);
        /*由Unity截取出来的图片为平台图片器扫描,方便在系统相册中查看*/
        NativeUtilsWrapper.SaveImageToGallery(PictureSavePath, recognitionView.TargetResolution, recognitionView.MaxKB/*图片大小上限:KB单位*/);        
        OnTakePhotoCallback(PictureSavePath);
    }

    /// <summary>
    /// 打开相册
    /// </summary>
    public void OpenGallerey()
    {
        recognitionView.popupList.HidePopupList();
        if (transform.parent.GetComponent<PhotoRecognitionView>().RemainNum==0)//此次剩余可用次数为0的情况
        {
            MessageBox.ShowBox(gameObject, "提示", "今天的使用次数已经用完");
            return;
        }
        // Passes this object's name and the callback method's name to the native side; the last
        // flag is true for every recognition type except the one named.
        NativeUtilsWrapper.OpenNativeCameraView(NativeUtilsWrapper.CameraOrGallery.Gallery, gameObject.name, "OnTakePhotoCallback", PictureSavePath, recognitionView.TargetResolution, recognitionView.MaxKB,recognitionView.RemainNum,recognitionView.CurrentRecognitionType!="局部题目");
    }

    /// <summary>
    /// The back button passes null and StartCapturePhoto passes the saved path; OpenGallerey also
    /// names this method to the native side.
    /// </summary>
    void OnTakePhotoCallback(string imagePath)
    {
        this.gameObject.SetActive(false);
        if (webcamTexture!=null)
            webcamTexture.Stop();
        recognitionView.OnTakePhotoCallback(imagePath); 
    }
}
