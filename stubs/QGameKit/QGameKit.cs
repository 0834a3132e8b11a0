// Stand-in for the QGameKit live-video SDK (a native window that plays a live room over the game).
// There is no video window on this machine: the SDK keeps the account and the window state it is
// told, and reports each change of that state to the delegate the game set.
public static class QGameKit
{
    public enum LoginPlatform { Guest, QQ, WeChat }

    public enum Environment { Release }

    public enum CaptureType { }

    public enum WebViewStatus { Closed, Open, SmallWindow, FullScreen }

    public class UserAccount
    {
        public LoginPlatform platform;
        public string appId;
        public string id;
        public string token;
    }

    public delegate UserAccount UserAccountDelegate();

    public delegate void WebViewStatusChangedDelegate(WebViewStatus status);

    private static UserAccountDelegate account;
    private static WebViewStatusChangedDelegate statusChanged;
    private static WebViewStatus status = WebViewStatus.Closed;

    public static void Setup(string appId, string wnsAppId, CaptureType captureType, UserAccountDelegate userAccount, Environment environment)
    {
        account = userAccount;
    }

    public static void EnterLiveRoomInGame(string roomId, bool autoPlay, int x, int y, int width, int height, bool fullScreen)
    {
        SetStatus(WebViewStatus.Open);
    }

    public static void SetWebViewStatusChangedDelegate(WebViewStatusChangedDelegate callback)
    {
        statusChanged = callback;
    }

    public static void CloseLiveRoom()
    {
        SetStatus(WebViewStatus.Closed);
    }

    public static void DoOnPause() { }

    public static void DoOnResume() { }

    private static void SetStatus(WebViewStatus value)
    {
        if (status == value) return;
        status = value;
        if (statusChanged != null) statusChanged(value);
    }
}
