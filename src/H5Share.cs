/*
 * Shows a share panel for one URL and sends each button press to a sharing call or a clipboard
 * copy. ShowH5Share stores the URL, title and content, wires the buttons through Init on first
 * use, then shows the panel and its shadow. It enables the two QQ buttons only when QQ is reported
 * installed, and the two WeChat buttons only when WeChat is. Each handler reads the stored fields
 * and then hides the panel and shadow, so the fields keep their values until the next ShowH5Share
 * call.
 */
using Apollo;
using UnityEngine;

public class H5Share : MonoBehaviour
{
	/// <summary>
	/// Finds children by path under this object and binds their click handlers. The isInit guard
	/// makes later calls return at once. A missing path makes Find return null, so the GetComponent
	/// call after it throws.
	/// </summary>
	private void Init()
	{
		if (this.isInit)
		{
			return;
		}
		this.isInit = true;
		this.shareH5 = base.gameObject;
		this.shadow = this.shareH5.transform.Find("shadow").gameObject;
		this.shareQQBtn = base.transform.Find("Bg/shareQQ").GetComponent<UIButton>();
		EventDelegate.Set(this.shareQQBtn.onClick, new EventDelegate.Callback(this.ShareQQ));
		this.shareWeChatBtn = base.transform.Find("Bg/shareWX").GetComponent<UIButton>();
		EventDelegate.Set(this.shareWeChatBtn.onClick, new EventDelegate.Callback(this.ShareWeChat));
		this.shareQzoneBtn = base.transform.Find("Bg/shareZoom").GetComponent<UIButton>();
		EventDelegate.Set(this.shareQzoneBtn.onClick, new EventDelegate.Callback(this.ShareQzone));
		this.shareMomentsBtn = base.transform.Find("Bg/shareFriend").GetComponent<UIButton>();
		EventDelegate.Set(this.shareMomentsBtn.onClick, new EventDelegate.Callback(this.ShareMoments));
		this.CopyHttpBtn = base.transform.Find("Bg/CopyHttp").GetComponent<UIButton>();
		EventDelegate.Set(this.CopyHttpBtn.onClick, new EventDelegate.Callback(this.CopyHttp));
		this.shareCancellBtn = base.transform.Find("Bg/shareCancell").GetComponent<UIButton>();
		EventDelegate.Set(this.shareCancellBtn.onClick, new EventDelegate.Callback(this.ShareCancel));
	}

	/// <summary>
	/// Stores the values before Init and before the panel appears, so any handler fired afterwards
	/// uses this call's URL, title and content.
	/// </summary>
	public void ShowH5Share(string url, string title = "", string content = "")
	{
		this.shareUrl = url;
		this.shareTitle = title;
		this.shareContent = content;
		// Must come before the SetActive calls, because shareH5 and shadow stay null until Init
		// assigns them.
		this.Init();
		this.shareH5.SetActive(true);
		this.shadow.SetActive(true);
		IApolloAccountService accountService = IApollo.Instance.GetAccountService();
		ApolloAccountInfo apolloAccountInfo = new ApolloAccountInfo();
		accountService.GetRecord(ref apolloAccountInfo);
		bool qqInstalled = accountService.IsPlatformInstalled(ApolloPlatform.QQ);
		bool wechatInstalled = accountService.IsPlatformInstalled(ApolloPlatform.Wechat);
		// Buttons are enabled and disabled in pairs, so a missing app turns off both of its share
		// targets together.
		if (qqInstalled)
		{
			this.shareQQBtn.isEnabled = true;
			this.shareQzoneBtn.isEnabled = true;
		}
		else
		{
			this.shareQQBtn.isEnabled = false;
			this.shareQzoneBtn.isEnabled = false;
		}
		if (wechatInstalled)
		{
			this.shareWeChatBtn.isEnabled = true;
			this.shareMomentsBtn.isEnabled = true;
		}
		else
		{
			this.shareWeChatBtn.isEnabled = false;
			this.shareMomentsBtn.isEnabled = false;
		}
	}

	private void ShareQQ()
	{
		ApolloCommon.instance.ShareCommonURL(1, this.shareTitle, this.shareContent, this.shareUrl);
		this.shareH5.SetActive(false);
		this.shareH5.transform.Find("shadow").gameObject.SetActive(false);
	}

	private void ShareQzone()
	{
		ApolloCommon.instance.ShareCommonURL(2, this.shareTitle, this.shareContent, this.shareUrl);
		this.shareH5.SetActive(false);
		this.shadow.SetActive(false);
	}

	private void ShareWeChat()
	{
		ApolloCommon.instance.ShareCommonURL(3, this.shareTitle, this.shareContent, this.shareUrl);
		this.shareH5.SetActive(false);
		this.shadow.SetActive(false);
	}

	private void ShareMoments()
	{
		ApolloCommon.instance.ShareCommonURL(4, this.shareTitle, this.shareContent, this.shareUrl);
		this.shareH5.SetActive(false);
		this.shadow.SetActive(false);
	}

	/// <summary>
	/// CopyHttpBtn is never disabled here, so copying the link stays available when neither app is
	/// installed.
	/// </summary>
	private void CopyHttp()
	{
		NativeUtilsWrapper.CopyToClipBoard(this.shareUrl);
		this.shareH5.SetActive(false);
		this.shadow.SetActive(false);
	}

	/// <summary>
	/// Only hides the panel; the stored URL, title and content stay until ShowH5Share replaces
	/// them.
	/// </summary>
	private void ShareCancel()
	{
		this.shareH5.SetActive(false);
		this.shadow.SetActive(false);
	}

	private GameObject shareH5;

	private GameObject shadow;

	private UIButton shareQQBtn;

	private UIButton shareWeChatBtn;

	private UIButton shareQzoneBtn;

	private UIButton shareMomentsBtn;

	private UIButton CopyHttpBtn;

	private UIButton inviteOnlineFreindBtn;

	private UIButton shareCancellBtn;

	private bool isInit;

	private string shareTitle = string.Empty;

	private string shareContent = string.Empty;

	private string shareUrl = string.Empty;
}
