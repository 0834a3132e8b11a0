/*
 * Shows the current room's live video in a QGameKit web view placed between two anchor transforms,
 * and switches a background and a collider on or off as the web view's status changes. Enabling
 * the object starts the video, with a one-second delay the first time. Disabling cancels a pending
 * start or closes the room. Application pause and resume are forwarded to QGameKit, and
 * LiveVideoDataManager sets the static isInitialized.
 */
using UnityEngine;


public class LiveVideoView : MonoBehaviour
{
    public Transform CenterTopAnchor;
    public Transform CenterBottomAnchor;
    public GameObject Background;
    public GameObject ContentBoxCollider;

    public static bool isInitialized = false;
    public static LiveVideoView Instance = null;

    private bool isFirstStart = true;
    private QGameKit.WebViewStatus videoStatus = QGameKit.WebViewStatus.Closed;

    private void Awake()
    {
        LiveVideoView.Instance = this;
        this.Background.SetActive(false);
        this.ContentBoxCollider.SetActive(false);
    }

    public void StartLiveVideo()
    {
        LiveVideoData data;
        // Returns without entering a room when no entry matches the current show type and room id,
        // for example before Init has loaded entries or for a Guest account.
        bool isFind = LiveVideoDataManager.instance.GetLiveVideoData(LiveInfo.IShowType.ToString(), LiveInfo.RoomID, out data);
        if(!isFind) {
            return;
        }

        Vector2 wsScreenPoint = this.unityWorldPositionToDeviceScreenOffset(this.CenterTopAnchor.position);
        Vector2 weScreenPoint = this.unityWorldPositionToDeviceScreenOffset(this.CenterBottomAnchor.position);
        // The height is the screen distance between the anchors and the width follows 16:9,
        // centred on the top anchor's x; anchors 90 units apart give a width of 160 starting 80
        // left of centre.
        float heigh = weScreenPoint.y - wsScreenPoint.y;
        float width = heigh / 9 * 16;
        Vector2 realPos = new Vector2(wsScreenPoint.x - width * 0.5f, wsScreenPoint.y);
        Log.Info("LiveVideo Scrren Offset: " + Screen.width + "," + Screen.height + "," + (int)realPos.x + "," + (int)realPos.y + "," + (int)width + "," + (int)heigh);

        QGameKit.EnterLiveRoomInGame(data.RoomId, true, (int)realPos.x, (int)realPos.y, (int)width, (int)heigh, false);
        QGameKit.SetWebViewStatusChangedDelegate(this.WebViewStatusChangedDelegate);
    }

    /// <summary>
    /// Converts a world position to device points: the screen y is flipped to a top-left origin,
    /// then each axis is divided by Screen size over device bound size, so a 1242-pixel width over
    /// a 414 bound turns x = 621 into 207.
    /// </summary>
    private Vector2 unityWorldPositionToDeviceScreenOffset(Vector3 worldPosition) {
        Vector2 screenPointOffset;

        Vector3 screenPoint = UICamera.first.cachedCamera.WorldToScreenPoint(worldPosition);
        Vector2 screenOffset = new Vector2(screenPoint.x, Screen.height - screenPoint.y);
        screenPointOffset.x = screenOffset.x / (Screen.width / NativeUtilsWrapper.GetDeviceBoundWidth());
        screenPointOffset.y = screenOffset.y / (Screen.height / NativeUtilsWrapper.GetDeviceBoundHeight());

        return screenPointOffset;
    }

    /// <summary>
    /// Full screen shows the background and hides the collider, open or small window enables only
    /// the collider, and closed or any other status hides both.
    /// </summary>
    private void WebViewStatusChangedDelegate(QGameKit.WebViewStatus status)
    {
        this.videoStatus = status;
        switch (status) {
            case QGameKit.WebViewStatus.Closed:
                this.Background.SetActive(false);
                this.ContentBoxCollider.SetActive(false);
                break;
            case QGameKit.WebViewStatus.Open:
            case QGameKit.WebViewStatus.SmallWindow:
                this.Background.SetActive(false);
                this.ContentBoxCollider.SetActive(true);
                break;
            case QGameKit.WebViewStatus.FullScreen:
                this.Background.SetActive(true);
                this.ContentBoxCollider.SetActive(false);
                break;
            default:
                this.Background.SetActive(false);
                this.ContentBoxCollider.SetActive(false);
                break;
        }
    }

    void OnEnable()
    {
        // Only the first enable waits one second before starting; each later enable starts at
        // once.
        if(this.isFirstStart) {
            this.isFirstStart = false;
            this.Invoke("StartLiveVideo", 1f);
        }
        else {
            this.StartLiveVideo();
        }
    }

    void OnDisable()
    {
        // While the delayed start is still pending, no room has been entered, so cancelling it is
        // enough; otherwise the room is closed.
        if(this.IsInvoking("StartLiveVideo")) {
            this.CancelInvoke("StartLiveVideo");
        }
        else {
            QGameKit.CloseLiveRoom();
        }
        this.Background.SetActive(false);
        this.ContentBoxCollider.SetActive(false);
    }

    void OnDestroy()
    {
        LiveVideoView.Instance = null;
    }

    void OnApplicationPause(bool bPause)
    {
        if (bPause)
        {
            QGameKit.DoOnPause();
        }
        else
        {
            QGameKit.DoOnResume();
        }
    }
}
