// Stand-in for the UniWebView plug-in: a web view that renders nothing. Load fetches the page (WWW)
// and OnLoadComplete tells how that went; Show and Hide keep whether it is on screen, and the
// screen description names the page it shows. Pages send no messages here.
using System.Collections;
using UnityEngine;

public struct UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int top, int left, int bottom, int right)
    {
        this.top = top;
        this.left = left;
        this.bottom = bottom;
        this.right = right;
    }
}

public class UniWebViewMessage
{
    public string path;
}

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);
    public delegate bool WebViewShouldCloseDelegate(UniWebView webView);
    public delegate UniWebViewEdgeInsets InsetsForScreenOrientationDelegate(UniWebView webView, UniWebViewOrientation orientation);

    public event LoadCompleteDelegate OnLoadComplete;
    public event ReceivedMessageDelegate OnReceivedMessage;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public event WebViewShouldCloseDelegate OnWebViewShouldClose;
    public event InsetsForScreenOrientationDelegate InsetsForScreenOreitation;

    public string url;

    private bool shown;

    public void Load()
    {
        StartCoroutine(Fetch(url));
    }

    private IEnumerator Fetch(string address)
    {
        WWW request = new WWW(address);
        yield return request;
        if (OnLoadComplete != null) OnLoadComplete(this, request.error == null, request.error);
    }

    public void Show() { shown = true; }

    public void Hide() { shown = false; }

    // Nothing of a page is kept.
    public void CleanCache() { }

    public override string Describe()
    {
        return shown ? "web page " + url : null;
    }
}
