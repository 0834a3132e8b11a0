/*
 * Fills one row of a friend or ranking list, either from a RankInfo through SetMyFriendInfo or
 * from a pending friend request through SetFriendInvite, and wires the row's buttons to handlers.
 * Child objects are found by fixed transform paths inside each setter, so a setter must run before
 * the click handlers or OnEnable can use those fields. Gifting starts in GiveAwayClick, which
 * registers SendCallBack and SendRepeat on FriendView and then dispatches the request.
 * SendCallBack leads to OnSendMoneySucceed, which uses the open ID that GiveAwayClick saved.
 * Accepting or refusing a request dispatches an OperateFriend request through GlobalView.
 */
using RenviNor;
using System;
using UnityEngine;

public class FriendItem : MonoBehaviour
{
	/// <summary>
	/// Avatar mask found in Start; its button opens the user-info panel through HeadClick.
	/// </summary>
	private GameObject HeadSide;

	private UITexture Head;

	private UISprite Platform;

	private UISprite QQVIP;

	/// <summary>
	/// Center badge; Start gives it a click handler only when IOSreviewInvisible is false.
	/// </summary>
	private UISprite PlatCenter;

	private UILabel Name;

	private UILabel Grade;

	private GameObject MyFriend;

	private GameObject FriendInvite;

	/// <summary>
	/// Assigned by SetMyFriendInfo and read by HeadClick, the center badge handler and the gift
	/// callbacks, so it must be set before any of them fire.
	/// </summary>
	private RankInfo rankInfo;

	/// <summary>
	/// Assigned by SetFriendInvite; supplies the uin and account type that AcceptClick and
	/// RefuseClick send.
	/// </summary>
	private RequestInfo requestInfo;

	/// <summary>
	/// Last avatar URL applied, kept so OnEnable can request the image again when the row is
	/// re-enabled.
	/// </summary>
	private string AlbumUrl = string.Empty;

	/// <summary>
	/// Captured in GiveAwayClick and emptied once a notice is sent, so one gift sends at most one
	/// notice.
	/// </summary>
	private string GiveDonnerTarOpenID = string.Empty;

	/// <summary>
	/// Head stays null until a setter runs, so enabling the row before that skips the download.
	/// </summary>
	private void OnEnable()
	{
		if (this.Head != null && this.Head.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(this.AlbumUrl, this.Head);
		}
	}

	private void Start()
	{
		this.HeadSide = this.transform.Find("pic_mask").gameObject;
		EventDelegate.Add(this.HeadSide.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.HeadClick));
		this.PlatCenter = this.transform.Find("PlatCenter").GetComponent<UISprite>();
		UIButton platCenterButton = this.PlatCenter.GetComponent<UIButton>();
		if (!SingletonBase<AppData>.instance.IOSreviewInvisible)
		{
			// The lambda reads rankInfo at click time, so it uses whichever RankInfo
			// SetMyFriendInfo stored last.
			EventDelegate.Add(platCenterButton.onClick, new EventDelegate.Callback(delegate
			{
				GlobalView.Instance.WXGameCenterPrivilegePage(this.rankInfo);
			}));
		}
	}

	/// <summary>
	/// Every badge is hidden first, and the branches below turn back on at most the VIP, platform
	/// and center badges.
	/// </summary>
	public void SetMyFriendInfo(RankInfo Info)
	{
		this.rankInfo = new RankInfo();
		this.rankInfo = Info;
		this.MyFriend = this.transform.Find("MyFriend").gameObject;
		this.FriendInvite = this.transform.Find("FriendInvite").gameObject;
		this.Head = this.transform.Find("pic_mask/pic").GetComponent<UITexture>();
		this.Platform = this.transform.Find("pic_mask/Platform").GetComponent<UISprite>();
		EventDelegate.Add(this.Platform.transform.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.platformInfoDlg));
		this.PlatCenter = this.transform.Find("PlatCenter").GetComponent<UISprite>();
		this.QQVIP = this.transform.Find("pic_mask/QQVIP").GetComponent<UISprite>();
		this.Name = this.transform.Find("Name").GetComponent<UILabel>();
		this.Grade = this.transform.Find("Grade").GetComponent<UILabel>();
		// Default name position; the TODAY_ON and TODAY_OFF branches move it to x 158 to make room
		// for the 26-wide platform badge placed at x 90.
		this.Name.transform.localPosition = new Vector3(130f, -27f, 0f);
		this.Platform.gameObject.SetActive(false);
		this.PlatCenter.gameObject.SetActive(false);
		this.QQVIP.gameObject.SetActive(false);
		// m_iVip 1 and 2 pick different badge sprites and heights (32 and 34); any other value
		// hides the badge. In every branch, m_iGameCenter 2 shows the center badge unless
		// IOSreviewInvisible is set.
		if (Info.m_iVip == 1)
		{
			this.QQVIP.gameObject.SetActive(true);
			this.QQVIP.spriteName = "QQPTvip";
			this.QQVIP.width = 24;
			this.QQVIP.height = 32;
			if (Info.m_iGameCenter == 2 && !SingletonBase<AppData>.instance.IOSreviewInvisible)
			{
				this.PlatCenter.gameObject.SetActive(true);
				this.PlatCenter.spriteName = "qqcenter";
				this.PlatCenter.gameObject.GetComponent<UIButton>().normalSprite = "qqcenter";
			}
			else
			{
				this.PlatCenter.gameObject.SetActive(false);
			}
		}
		else if (Info.m_iVip == 2)
		{
			this.QQVIP.gameObject.SetActive(true);
			this.QQVIP.spriteName = "QQCJvip";
			this.QQVIP.width = 24;
			this.QQVIP.height = 34;
			if (Info.m_iGameCenter == 2 && !SingletonBase<AppData>.instance.IOSreviewInvisible)
			{
				this.PlatCenter.gameObject.SetActive(true);
				this.PlatCenter.spriteName = "qqcenter";
				this.PlatCenter.gameObject.GetComponent<UIButton>().normalSprite = "qqcenter";
			}
			else
			{
				this.PlatCenter.gameObject.SetActive(false);
			}
		}
		else
		{
			this.QQVIP.gameObject.SetActive(false);
			if (Info.m_iGameCenter == 2 && !SingletonBase<AppData>.instance.IOSreviewInvisible)
			{
				this.PlatCenter.gameObject.SetActive(true);
				this.PlatCenter.spriteName = "qqcenter";
				this.PlatCenter.gameObject.GetComponent<UIButton>().normalSprite = "qqcenter";
			}
			else if (Info.privilegeState != PrivilegeState.OTHERS)
			{
				if (Info.privilegeState == PrivilegeState.TODAY_ON)
				{
					this.Platform.gameObject.SetActive(true);
					this.Platform.spriteName = "weixingame";
					this.Platform.width = 26;
					this.Platform.height = 26;
					this.Platform.transform.localPosition = new Vector3(90f, 22f, 0f);
					if (!SingletonBase<AppData>.instance.IOSreviewInvisible)
					{
						this.PlatCenter.gameObject.SetActive(true);
						this.PlatCenter.spriteName = "weixincenter";
						this.PlatCenter.gameObject.GetComponent<UIButton>().normalSprite = "weixincenter";
					}
					this.Name.transform.localPosition = new Vector3(158f, -27f, 0f);
				}
				else if (Info.privilegeState == PrivilegeState.TODAY_OFF)
				{
					this.Platform.gameObject.SetActive(true);
					this.Platform.spriteName = "weixingamehui";
					this.Platform.width = 26;
					this.Platform.height = 26;
					this.Platform.transform.localPosition = new Vector3(90f, 22f, 0f);
					if (!SingletonBase<AppData>.instance.IOSreviewInvisible)
					{
						this.PlatCenter.gameObject.SetActive(true);
						this.PlatCenter.spriteName = "weixincenterhui";
						this.PlatCenter.gameObject.GetComponent<UIButton>().normalSprite = "weixincenterhui";
					}
					this.Name.transform.localPosition = new Vector3(158f, -27f, 0f);
				}
			}
			else
			{
				this.Platform.gameObject.SetActive(false);
				this.PlatCenter.gameObject.SetActive(false);
			}
		}
		// The gift area is hidden when donnerValue is 0, for the two total-server rank types, or
		// when the row is the logged-in player by login uin or PCUid. Otherwise it is shown only
		// for donnerValue 1, and any other value leaves MyFriend as it was.
		if (Info.donnerValue == 0 || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerDanRank || SingletonBase<AppData>.instance.GetRankType() == RankTypeKey.TotalServerGoldRank || Info.dwM_uiUin == PlayerLoginDataMgr.GetInstance().GetLoginDataUin() || Info.dwM_uiUin == SingletonBase<AppData>.instance.PCUid)
		{
			this.MyFriend.SetActive(false);
		}
		else if (Info.donnerValue == 1 && this.rankInfo.dwM_uiUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin())
		{
			this.MyFriend.SetActive(true);
		}
		// GiveAwayClick is attached to GiveBtn whether or not MyFriend is shown.
		EventDelegate.Add(this.MyFriend.transform.FindChild("GiveBtn").GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.GiveAwayClick));
		if (!string.IsNullOrEmpty(this.AlbumUrl) && !string.IsNullOrEmpty(Info.szM_abAlbumURL) && this.AlbumUrl.CompareTo(Info.szM_abAlbumURL) == 0)
		{
			Log.Error("AlbumUrl is null ");
		}
		// Stored so that OnEnable can load the avatar if the download below is skipped.
		this.AlbumUrl = Info.szM_abAlbumURL;
		// The download starts only while the avatar object is active; otherwise OnEnable starts it
		// later from AlbumUrl.
		if (this.Head.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(Info.szM_abAlbumURL, this.Head);
		}
		// Nicknames are cut to 10 here but to 7 in invite rows.
		this.Name.text = StringHelper.GetNickName(Info.szM_abNick, 10);
		this.Grade.text = UIHelper.GetGradeString((int)Info.iM_iValue);
	}

	/// <summary>
	/// Builds an invite row: the gift area is hidden, the accept and refuse buttons are shown, and
	/// the VIP and center badges are not touched. AlbumUrl is set first so OnEnable can load the
	/// avatar.
	/// </summary>
	public void SetFriendInvite(RequestInfo Info)
	{
		this.requestInfo = new RequestInfo();
		this.requestInfo = Info;
		this.AlbumUrl = Info.stDetailInfo.zIcon;
		this.MyFriend = this.transform.Find("MyFriend").gameObject;
		this.FriendInvite = this.transform.Find("FriendInvite").gameObject;
		this.Head = this.transform.Find("pic_mask/pic").GetComponent<UITexture>();
		this.Platform = this.transform.Find("pic_mask/Platform").GetComponent<UISprite>();
		this.Name = this.transform.Find("Name").GetComponent<UILabel>();
		this.Grade = this.transform.Find("Grade").GetComponent<UILabel>();
		this.MyFriend.SetActive(false);
		this.FriendInvite.SetActive(true);
		EventDelegate.Add(this.FriendInvite.transform.FindChild("accept").GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.AcceptClick));
		EventDelegate.Add(this.FriendInvite.transform.FindChild("refuse").GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.RefuseClick));
		if (this.Head.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(Info.stDetailInfo.zIcon, this.Head);
		}
		this.Name.text = StringHelper.GetNickName(Info.stDetailInfo.zName, 7);
		this.Grade.text = UIHelper.GetGradeString((int)Info.Grade);
	}

	/// <summary>
	/// Records this row as the removal candidate before opening the user-info panel by uid. The
	/// index is the row's local y divided by a 115-unit row height; for example, y -345 gives index
	/// 3.
	/// </summary>
	private void HeadClick()
	{
		GlobalView.CurrentPrivilegeType = PrivilegeReturnType.Friend;
		SingletonBase<FriendData>.instance.removeinfo = this.rankInfo;
		SingletonBase<FriendData>.instance.indexRemove = Math.Abs((int)(base.transform.localPosition.y / 115f));
		SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(this.rankInfo.uid.ToString(), dstEnum.uid);
	}

	/// <summary>
	/// Runs when FriendView reports a successful gift. Zeroing donnerValue on the stored RankInfo
	/// means a later SetMyFriendInfo call with it hides the gift area. Relation IDs 1 and 2 show an
	/// OK/Cancel box that leads to OnSendMoneySucceed, 369 shows an OK-only box, and other IDs show
	/// nothing.
	/// </summary>
	private void SendCallBack(object[] data)
	{
		RalmevelLog.ShowLog("SendCallBack+rankInfo.iM_iRelationID" + this.rankInfo.iM_iRelationID);
		this.MyFriend.SetActive(false);
		this.rankInfo.donnerValue = 0;
		if (this.rankInfo.iM_iRelationID == 1 || this.rankInfo.iM_iRelationID == 2)
		{
			Log.Info("Give donner req frienditem rankInfo.iM_iRelationID" + this.rankInfo.iM_iRelationID);
			string text = string.Empty;
			if (this.rankInfo.iM_iRelationID == 1)
			{
				text = "成功赠送棋友" + GameDefine.GameCoin + "1000！\n发送微信消息告诉TA?";
			}
			else if (this.rankInfo.iM_iRelationID == 2)
			{
				text = "成功赠送棋友" + GameDefine.GameCoin + "1000！\n发送QQ消息告诉TA?";
			}
			MessageBox.ShowBox(base.gameObject, "提示", text, new BaseBox.onBoxResultDele(this.OnSendMoneySucceed), BaseBox.EnumBoxType.OKCancel, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
			// If a box instance exists, its Plat sprite is shown at a fixed spot, set from the
			// relation ID and resized with MakePixelPerfect.
			if (BaseBox.m_instance != null)
			{
				UISprite component = BaseBox.m_instance.transform.Find("Bg/Info_Text/Plat").GetComponent<UISprite>();
				component.gameObject.SetActive(true);
				component.transform.localPosition = new Vector3(-205f, 30f, 0f);
				if (this.rankInfo.iM_iRelationID == 1)
				{
					component.spriteName = "weifriend";
				}
				else if (this.rankInfo.iM_iRelationID == 2)
				{
					component.spriteName = "QQfriend";
				}
				component.MakePixelPerfect();
			}
		}
		else if (this.rankInfo.iM_iRelationID == 369)
		{
			Log.Info("Give donner req frienditem rankInfo.iM_iRelationID" + 369);
			MessageBox.ShowBox(base.gameObject, "提示", "成功赠送棋友" + GameDefine.GameCoin + "1000！", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
		}
	}

	/// <summary>
	/// A remaining daily count of zero or less shows a 3-second tip and stops before any request is
	/// sent.
	/// </summary>
	private void GiveAwayClick()
	{
		Log.Info("_____________________RankManager.instance.LeftNum:" + SingletonBase<RankManager>.instance.GetLeftNum());
		if (SingletonBase<RankManager>.instance.GetLeftNum() <= 0)
		{
			Log.Info("___RankManager.instance.LeftNum:" + SingletonBase<RankManager>.instance.GetLeftNum());
			MessageBox.ShowBoxCopy(base.gameObject, "今天赠送次数已用完，明天再赠送吧.。", BaseBox.EnumBoxType.Tip, 0, true, 3f, null);
			return;
		}
		this.GiveDonnerTarOpenID = this.rankInfo.szM_abOpenID;
		Log.Info("Give donner req frienditem openid" + this.GiveDonnerTarOpenID);
		Log.Info("Give donner req frienditem" + (this.rankInfo.iM_iRankIndex - 1));
		// FriendView holds a single pair of callbacks, so the row clicked last gets the reply;
		// both are set before the dispatch.
		FriendView.Instance.SendCallBack = new CallBack(this.SendCallBack);
		FriendView.Instance.SendRepeat = new CallBack(this.SendRepeat);
		FriendView.Instance.dispatcher.Dispatch(FriendViewEvent.GiveDonnerReq, this.rankInfo.dwM_uiUin);
	}

	/// <summary>
	/// Reply for a friend already gifted today: it hides the gift area but leaves donnerValue as it
	/// is.
	/// </summary>
	private void SendRepeat(object[] data)
	{
		this.MyFriend.SetActive(false);
		MessageBox.ShowBox(base.gameObject, "提示", "今日已赠送过该好友", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
	}

	/// <summary>
	/// Only OK acts. Relation 1 asks for a second confirmation through GlobalBox and sends the
	/// notice only if that is confirmed; other relations send it at once. Each path sends the
	/// notice only while the open ID is non-empty, then dispatches GetBeanAndDiamond. The method
	/// returns true for every result.
	/// </summary>
	private bool OnSendMoneySucceed(BaseBox.EnumButtonClick result)
	{
		if (result == BaseBox.EnumButtonClick.OK)
		{
			Log.Info("send to qq wx first ");
			if (this.rankInfo.iM_iRelationID == 1)
			{
				GlobalBox.OnShowGameUI("将通过微信发送信息给好友，点击[确定]继续。", delegate(GlobalBox.EnumButtonClick a)
				{
					if (a == GlobalBox.EnumButtonClick.OK)
					{
						Log.Info("send to qq wx second");
						if (!string.IsNullOrEmpty(this.GiveDonnerTarOpenID))
						{
							ApolloCommon.NoticeGivenDonner(this.GiveDonnerTarOpenID);
							this.GiveDonnerTarOpenID = string.Empty;
						}
						TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
					}
					return true;
				}, GlobalBox.EnumBoxType.OKCancel, "[3b5851]");
			}
			else
			{
				if (!string.IsNullOrEmpty(this.GiveDonnerTarOpenID))
				{
					ApolloCommon.NoticeGivenDonner(this.GiveDonnerTarOpenID);
					this.GiveDonnerTarOpenID = string.Empty;
				}
				TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.GetBeanAndDiamond);
			}
		}
		return true;
	}

	/// <summary>
	/// Code 2 fills both the first and last OperateFriend arguments. The target comes from
	/// requestInfo, and the sender from the login uin and the Apollo account type. RefuseClick
	/// sends the same shape with 4.
	/// </summary>
	private void AcceptClick()
	{
		GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.OperateFriendReq, new OperateFriend(2, this.requestInfo.dwUin, this.requestInfo.dwAccountType, PlayerLoginDataMgr.GetInstance().GetLoginDataUin(), (uint)ApolloCommon.GetApolloLoginInfo().AccountType, 2));
	}

	private void RefuseClick()
	{
		GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.OperateFriendReq, new OperateFriend(4, this.requestInfo.dwUin, this.requestInfo.dwAccountType, PlayerLoginDataMgr.GetInstance().GetLoginDataUin(), (uint)ApolloCommon.GetApolloLoginInfo().AccountType, 4));
	}

	/// <summary>
	/// Click handler for the platform badge wired in SetMyFriendInfo; it shows a tip for 1.5
	/// seconds.
	/// </summary>
	private void platformInfoDlg()
	{
		MessageBox.ShowBoxCopy(base.gameObject, "好友从微信游戏中心启动尊享特权", BaseBox.EnumBoxType.Tip, 0, true, 1.5f, null);
	}
}
