/*
 * Fills the share panel of a live game with the logged-in player's profile and both players'
 * heads, names, grades and stone colours, and routes share and invite actions. Awake caches every
 * widget by child path, so SetPlayersInfo works only after Awake, and Start loads the viewer's own
 * info. Sharing a commentary first passes a limit check keyed by the show, then reopens the last
 * chat area; sending one goes through LiveView and BroadChatView. Invite offers a WeChat or QQ
 * invitation depending on the login platform.
 */
using UnityEngine;
using Apollo;

public class LiveShare : MonoBehaviour
{
	public static LiveShare Instance;

    private UILabel Title;
	/// <summary>
	/// Read when the component is constructed, before Awake; Invite branches on its AccountType.
	/// </summary>
	private LoginInfo info = ApolloCommon.GetApolloLoginInfo();
	private UITexture MyHead;
	private UILabel MyName;
	private UILabel MyGrade;
	private UITexture LeftHead;
	private UILabel LeftName;
	private UILabel LeftGrade;
	private GameObject LeftStoneWhite;
	private GameObject LeftStoneBlack;
	private GameObject RightStoneWhite;
	private GameObject RightStoneBlack;
	private UITexture RightHead;
	private UILabel RightName;
	private UILabel RightGrade;

	private GameObject QQSendDiscuss;
	private GameObject WXSendDiscuss;

	private XmlSetting xmlSetting;
	private UIAtlas m_uiAtlas;

	/// <summary>
	/// Passed as the payment argument of the limit check in ShareDiscuss.
	/// </summary>
	public int PayForLimit;
    void Awake()
    {
		Instance = this;
        Title = transform.Find("theShare/Title/Label").GetComponent<UILabel>();
		MyHead        = transform.Find("theShare/Info/circle/Panel/head").GetComponent<UITexture>();
        MyName        = transform.Find("theShare/Info/name").GetComponent<UILabel>();
        MyGrade       = transform.Find("theShare/Info/grade").GetComponent<UILabel>();

       
        LeftHead      = transform.Find("theShare/leftInfo/circle/Panel/head").GetComponent<UITexture>();
        LeftName      = transform.Find("theShare/leftInfo/name").GetComponent<UILabel>();
        LeftGrade     = transform.Find("theShare/leftInfo/grade").GetComponent<UILabel>();
        LeftStoneWhite = transform.Find("theShare/leftInfo/StonePanel/Stonewhite").gameObject;
        LeftStoneBlack = transform.Find("theShare/leftInfo/StonePanel/Stoneblack").gameObject;

        RightHead     = transform.Find("theShare/rightInfo/circle/Panel/head").GetComponent<UITexture>();
        RightName     = transform.Find("theShare/rightInfo/name").GetComponent<UILabel>();
        RightGrade    = transform.Find("theShare/rightInfo/grade").GetComponent<UILabel>();
        RightStoneWhite = transform.Find("theShare/rightInfo/StonePanel/Stonewhite").gameObject;
        RightStoneBlack = transform.Find("theShare/rightInfo/StonePanel/Stoneblack").gameObject;

		
		QQSendDiscuss = transform.Find ("sendQQfriend/sendDiscuss").gameObject;
		WXSendDiscuss = transform.Find ("sendWXfriend/sendDiscuss").gameObject;
    }
    
    void Start()
    {
        xmlSetting = XmlSetting.GetInstance();
		SetMyInfo ();
    }

    //设置棋手信息
    public void SetPlayersInfo(string title,Texture lefthead, string leftname,string leftgrade, bool leftStoneBlack,Texture righthead,string rightname, string rightgrade,bool rightStoneBlack)
    {
        // A null or empty title keeps the current title text.
        if (!string.IsNullOrEmpty(title))
        {
            Title.text = title;
        }
        //左边
        LeftHead.mainTexture = lefthead;
		LeftName.text = leftname;
		LeftGrade.text = leftgrade;
		// Exactly one stone icon per side is active, black or white.
		if (leftStoneBlack)
		{
			LeftStoneBlack.SetActive(true);
			LeftStoneWhite.SetActive(false);
		}
		else{
			LeftStoneBlack.SetActive(false);
			LeftStoneWhite.SetActive(true);
		}
        //右边
		RightHead.mainTexture = righthead;
		RightName.text = rightname;
		RightGrade.text = rightgrade;
		if (rightStoneBlack)
		{
			RightStoneBlack.SetActive(true);
			RightStoneWhite.SetActive(false);
		}
		else{
			RightStoneBlack.SetActive(false);
			RightStoneWhite.SetActive(true);
		}
    }
	//设置登录人信息
	private void SetMyInfo()
	{
		// View seat 0 is taken as the viewer. The head image loads asynchronously into MyHead, and
		// 10 is passed to GetNickName with the nickname.
		PlayerDataVO vo = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);

		AsyncImageDownload.CreateSingleton ().SetAsyncImage(vo.headPicUrl,MyHead);
		MyName.text = StringHelper.GetNickName(vo.nickName, 10);
		MyGrade.GetComponent<UILabel>().text = UIHelper.GetGradeString(vo.nGrade);
	}
	//分享解说
    public void ShareDiscuss()
    {
	// The limit key packs show ID and show type as ID*100+type, e.g. ID 12 and type 3 give 1203.
	// This keeps the two apart only while the type stays below 100.
	GlobalView.Instance.CheckLimit (RenviNor.LIMIT_TYPE.EM_BROADCAST_REF_PIC, (uint)(LiveInfo.IShowID * 100 + LiveInfo.IShowType), PayForLimit);

		BroadChatView.instance.ShowLastTelArea ();
	}
	public void SendDiscuss()
	{
		if (BroadChatView.instance != null) 
		{			
			// Skipped entirely when no BroadChatView exists; otherwise it returns from the share
			// view, sends the commentary, then calls Discuss with null, in that order.
			LiveView.Instance.OnShareBack();
			BroadChatView.instance.SendDiscuss();
	    	
			LiveView.Instance.Discuss(null);
		}
	}

	public void CanShareDiscuss()
	{
		QQSendDiscuss.SetActive (true);
		WXSendDiscuss.SetActive (true);
	}

	public void CannotShareDiscuss()
	{
		QQSendDiscuss.SetActive (false);
		WXSendDiscuss.SetActive (false);
	}

	public void Invite()
    {

		// The image URL is built before the dialog so both branches share it; accounts on any
		// other platform get no dialog at all.
		string imgUrl = CGIMaker.GetInviteCgiMake (LiveInfo.BoardSize, (ulong)LiveInfo.IShowID, LiveInfo.IShowType, string.Empty, LiveInfo.RoomName, null);
		if (info.AccountType == (int)EPlatform.ePlatform_WX)
		{

			MessageBox.ShowBox (this.gameObject, "提示", "进入微信，邀请微信好友一起玩！", delegate(BaseBox.EnumButtonClick arg) {

				// Only OK acts: it invites when the WeChat app is installed and shows a notice
				// otherwise. The delegate returns true for every button.
				if (arg == BaseBox.EnumButtonClick.OK) {
					if (Apollo.IApollo.Instance.GetAccountService ().IsPlatformInstalled (Apollo.ApolloPlatform.Wechat)) {
						ApolloCommon.instance.Invite (imgUrl, "Hi，我在云弈围棋开了对局室，等你来战！");
					} else {
						GlobalBox.OnShowGameUI ("未检测到可分享平台", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
					}
				}
				return true;
			}, BaseBox.EnumBoxType.OKCancel);
		}
		else if (info.AccountType == (int)EPlatform.ePlatform_QQ)
		{
			MessageBox.ShowBox (this.gameObject, "提示", "进入QQ，邀请QQ好友一起玩！", delegate(BaseBox.EnumButtonClick arg) {
				// Same flow as the WeChat branch, checking for the QQ app instead.
				if (arg == BaseBox.EnumButtonClick.OK) {
					if (Apollo.IApollo.Instance.GetAccountService ().IsPlatformInstalled (Apollo.ApolloPlatform.QQ)) {
						ApolloCommon.instance.Invite (imgUrl, "Hi，我在云弈围棋开了对局室，等你来战！");
					} else {
						GlobalBox.OnShowGameUI ("未检测到可分享平台", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
					}
				}
				return true;
			}, BaseBox.EnumBoxType.OKCancel);
		}
        
    }
}
