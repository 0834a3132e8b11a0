/*
 * Runs one list row in one of two layouts: a ranking entry or a private-room entry. The ranking
 * entry shows a name, a win count, an avatar and a rank badge. The private-room entry shows the
 * room name, a seat count, up to two friend avatars and an enter or full button. Each OnShow
 * method looks up child widgets by path, wires click handlers, switches which widget group is
 * visible, and then fills the widgets from its argument. Avatar URLs are cached per texture, so a
 * repeated URL skips the download, and OnEnable requests the cached URLs again when the row is
 * re-enabled.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class FriendRoomItem : EventView {

	private UILabel nameLabel;
	private UILabel winNumLable;
	private UITexture header;
	private UISprite vipMark;
	private UISprite mark;
	private UILabel markLabel;
	private UIButton picBtn;
	

	private GameObject roomSP;
	private UILabel roomName;
	private UILabel sitDownNum;
	private UITexture headerOne;
	private UITexture headerTwo;
	private UIButton picBtnOne;
	private UIButton picBtnTwo;
	private GameObject nobodySP;
	private UISprite intoRoom;
	private UIButton intoRoomBtn;
	private GameObject Fullnum;
	private GameObject friendSp;

	/// <summary>
	/// Set from the ranking data; nothing shown here reads it.
	/// </summary>
	private uint playerUin;

	/// <summary>
	/// Last URL requested for each avatar texture. It is compared against new data to skip repeat
	/// downloads and reused by OnEnable.
	/// </summary>
	private string CombatGainsAlbumUrl;
	private string AlbumUrlOne;
	private string AlbumUrlTwo;

	/// <summary>
	/// Data from the last OnShow call: info serves the private-room click handlers and info2 serves
	/// the ranking avatar click.
	/// </summary>
	private DateExt info;
	private RankInfo info2;

	/// <summary>
	/// The texture fields stay null until an OnShow method has run, so enabling the row before
	/// setup requests nothing. Only textures whose objects are active get their cached URL
	/// requested again.
	/// </summary>
	void OnEnable(){
		if(header != null && header.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(CombatGainsAlbumUrl, header);
		}

		if(headerOne != null && headerOne.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton ().SetAsyncImage (AlbumUrlOne, headerOne);
		}
		if(headerTwo != null && headerTwo.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton ().SetAsyncImage (AlbumUrlTwo, headerTwo);
		}
	}
	//排行榜界面初始化
	public void OnShowCombatGainsInfo(RankInfo info)
	{
		info2 = info;
		nameLabel = transform.Find ("Name").GetComponent<UILabel> ();
		winNumLable = transform.Find ("WinNum").GetComponent<UILabel> ();
		header = transform.Find ("pic_mask/pic").GetComponent<UITexture> ();
		picBtn = transform.Find ("pic_mask/pic_box").GetComponent<UIButton> ();
		// The ranking layout wires only the single avatar button; the two friend buttons and the
		// enter buttons are wired only by OnShowPrivateRoomInfo.
		EventDelegate.Add (picBtn.onClick, combatGainsViewInfoDlg);
		vipMark = transform.Find ("VIPMark").GetComponent<UISprite> ();
		mark = transform.Find ("Mark").GetComponent<UISprite> ();
		markLabel = transform.Find ("Mark/Label").GetComponent<UILabel> ();
		                 
		roomSP = transform.Find ("RoomBg").gameObject;
		roomName = roomSP.transform.Find ("Label").GetComponent<UILabel> ();
		sitDownNum = transform.Find ("SitDown").GetComponent<UILabel> ();
		headerOne = transform.Find ("pic_maskOne/pic").GetComponent<UITexture> ();
		headerTwo = transform.Find ("pic_maskTwo/pic").GetComponent<UITexture> ();
		nobodySP = transform.Find ("Nobody").gameObject;
		intoRoom = transform.Find ("IntoRoom").GetComponent<UISprite> ();
		friendSp = transform.Find ("FriendSp").gameObject;
		                 
		nameLabel.gameObject.SetActive (true);
		winNumLable.gameObject.SetActive (true);
		transform.Find ("pic_mask").gameObject.SetActive (true);
		header.gameObject.SetActive (true);
		vipMark.gameObject.SetActive (true);
		mark.gameObject.SetActive (true);
		markLabel.gameObject.SetActive (true);
		                 
		roomSP.gameObject.SetActive (false);
		sitDownNum.gameObject.SetActive (false);
		transform.Find ("pic_maskOne").gameObject.SetActive (false);
		transform.Find ("pic_maskTwo").gameObject.SetActive (false);
		nobodySP.SetActive (false);
		intoRoom.gameObject.SetActive (false);
		friendSp.SetActive (false);
		                 
		// Must come after the lookups and the SetActive calls above: it writes to the labels, and
		// it downloads only if header is active, which was just set.
		GetCombatGainsHeaderUrlAndName (info);
	}
	//私人场界面初始化
	public void OnShowPrivateRoomInfo(DateExt info)
	{
		this.info = info;
		nameLabel = transform.Find ("Name").GetComponent<UILabel> ();
		winNumLable = transform.Find ("WinNum").GetComponent<UILabel> ();
		header = transform.Find ("pic_mask/pic").GetComponent<UITexture> ();
		vipMark = transform.Find ("VIPMark").GetComponent<UISprite> ();
		mark = transform.Find ("Mark").GetComponent<UISprite> ();
		markLabel = transform.Find ("Mark/Label").GetComponent<UILabel> ();
		                 
		roomSP = transform.Find ("RoomBg").gameObject;
		roomName = roomSP.transform.Find ("Label").GetComponent<UILabel> ();
		sitDownNum = transform.Find ("SitDown").GetComponent<UILabel> ();
		headerOne = transform.Find ("pic_maskOne/pic").GetComponent<UITexture> ();
		headerTwo = transform.Find ("pic_maskTwo/pic").GetComponent<UITexture> ();
		picBtnOne = transform.Find ("pic_maskOne/pic_box").GetComponent<UIButton> ();
		EventDelegate.Add (picBtnOne.onClick, privateRoomOneViewInfoDlg);
		picBtnTwo = transform.Find ("pic_maskTwo/pic_box").GetComponent<UIButton> ();
		EventDelegate.Add (picBtnTwo.onClick, privateRoomTwoViewInfoDlg);
		nobodySP = transform.Find ("Nobody").gameObject;
		intoRoom = transform.Find ("IntoRoom").GetComponent<UISprite> ();
		intoRoomBtn = intoRoom.GetComponent<UIButton> ();
		EventDelegate.Add (intoRoomBtn.onClick, OnIntoRoomBtnClick);
		Fullnum = transform.Find ("FullNum").gameObject;
		EventDelegate.Add (Fullnum.GetComponent<UIButton>().onClick, OnIntoRoomBtnClick);
		friendSp = transform.Find ("FriendSp").gameObject;
		                 
		nameLabel.gameObject.SetActive (false);
		winNumLable.gameObject.SetActive (false);
		transform.Find ("pic_mask").gameObject.SetActive (false);
		header.gameObject.SetActive (false);
		vipMark.gameObject.SetActive (false);
		mark.gameObject.SetActive (false);
		markLabel.gameObject.SetActive (false); 

		roomSP.gameObject.SetActive (true);
		sitDownNum.gameObject.SetActive (true);
		// The room title is the date string with the 房间 suffix.
		roomName.text = info.stDataInfo.szDateStr + "房间";
		// A zero or negative count shows as 0/2; for example, iPlayNum 1 gives "落座1/2".
		if(info.iPlayNum <= 0)
		{
			sitDownNum.text = "落座0/2";
		}
		else
		{
			sitDownNum.text = "落座" +info.iPlayNum+"/2";
		}

		// Two or more seated players show FullNum instead of the enter sprite. Both buttons call
		// OnIntoRoomBtnClick, which checks the count again.
		if(info.iPlayNum >= 2)
		{
			intoRoom.gameObject.SetActive(false);
			Fullnum.gameObject.SetActive(true);
		}
		else
		{
			intoRoom.gameObject.SetActive(true);
			Fullnum.gameObject.SetActive(false);
		}

		// An iFriendNum above 2 matches no branch, so the friend widgets keep whatever state they
		// had before.
		if(info.iFriendNum <= 0)
		{
			transform.Find ("pic_maskOne").gameObject.SetActive (false);
			transform.Find ("pic_maskTwo").gameObject.SetActive (false);
			friendSp.SetActive(false);
			nobodySP.gameObject.SetActive (true);
		}
		else if(info.iFriendNum == 1)
		{
			transform.Find ("pic_maskOne").gameObject.SetActive (true);
			transform.Find ("pic_maskTwo").gameObject.SetActive (false);
			friendSp.SetActive(true);
			nobodySP.gameObject.SetActive (false);
			// Reads friendlist[0]; the two-friend branch below also reads friendlist[1].
			GetPrivateRoomHeaderOneUrl (info);
		}
		else if(info.iFriendNum == 2)
		{
			transform.Find ("pic_maskOne").gameObject.SetActive (true);
			transform.Find ("pic_maskTwo").gameObject.SetActive (true);
			friendSp.SetActive(true);
			nobodySP.gameObject.SetActive (false);
			GetPrivateRoomHeaderOneUrl (info);
			GetPrivateRoomHeaderTwoUrl (info);
		}
	}

	/// <summary>
	/// 获得战绩排名玩家的头像Url和昵称
	/// </summary>
	/// <param name="info">Info.</param>
	private void GetCombatGainsHeaderUrlAndName(RankInfo info)
	{
		playerUin = info.dwM_uiUin;
		nameLabel.text= StringHelper.GetNickName(info.szM_abNick,10);
		winNumLable.text = "胜" + info.iM_iValue.ToString()+"局";
		GetVIPMark (info.iM_iRankIndex,info);
		// Skips the download only when the cached and new URLs are both non-empty and equal. An
		// empty URL always falls through and replaces the cache.
		if (!string.IsNullOrEmpty (CombatGainsAlbumUrl) && !string.IsNullOrEmpty (info.szM_abAlbumURL) && CombatGainsAlbumUrl.CompareTo (info.szM_abAlbumURL) == 0) {
			return;
		}
		CombatGainsAlbumUrl = info.szM_abAlbumURL;
		if(header.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(info.szM_abAlbumURL, header);
		}               
	}
	/// <summary>
	/// 获得好友1的头像Url
	/// </summary>
	/// <param name="info">Info.</param>
	private void GetPrivateRoomHeaderOneUrl(DateExt info)
	{
		// Uses the same skip rule as the ranking avatar, applied to the first friend's URL.
		if (!string.IsNullOrEmpty (AlbumUrlOne) && !string.IsNullOrEmpty (info.friendlist [0].strAlbumURL) && AlbumUrlOne.CompareTo (info.friendlist [0].strAlbumURL) == 0) {
			return;
		}
		AlbumUrlOne = info.friendlist [0].strAlbumURL;
		if(headerOne.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(info.friendlist[0].strAlbumURL,headerOne);
		}
	}
	/// <summary>
	/// 获得好友2的头像Url
	/// </summary>
	/// <param name="info">Info.</param>
	private void GetPrivateRoomHeaderTwoUrl(DateExt info)
	{
		// Uses the same skip rule as the first friend, applied to the second friend's URL.
		if (!string.IsNullOrEmpty (AlbumUrlTwo) && !string.IsNullOrEmpty (info.friendlist [1].strAlbumURL) && AlbumUrlTwo.CompareTo (info.friendlist [1].strAlbumURL) == 0) {
			return;
		}
		AlbumUrlTwo = info.friendlist [1].strAlbumURL;
		if(headerTwo.gameObject.active)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(info.friendlist[1].strAlbumURL,headerTwo);
		}
	}
	/// <summary>
	/// 进入私人房间
	/// </summary>
	void OnIntoRoomBtnClick()
	{
		// A full room dispatches EnterRoomFull with the whole DateExt. Otherwise the code shows a
		// waiting ring, marks the game type as Friend, requests entry, and records the room in the
		// static curDateInfo.
		if(info.iPlayNum >= 2)
		{
			FriendRoomListView.Instance.dispatcher.Dispatch(FriendRoomListViewEvent.EnterRoomFull,info);
		}
		else
		{
			MessageBox.ShowRing (this.gameObject, "TimerMun", 3, BaseBox.EnumBoxType.Ring, new BaseBox.onBoxResultDele (OnRing));
			GameView.CurrentGameType = GameView.GameRoomType.Friend;
			GlobalView.Instance.dispatcher.Dispatch (GlobalViewEvent.FetchIntoSingleRoomReq,info.stDataInfo);
			
			FriendRoomListView.curDateInfo.nDateIDLen = info.stDataInfo.nDateIDLen;
			FriendRoomListView.curDateInfo.szDateID = new byte[30];
			// Array assignment copies the reference, so curDateInfo.szDateID shares the array held
			// by info.stDataInfo.
			FriendRoomListView.curDateInfo.szDateID = info.stDataInfo.szDateID;
			FriendRoomListView.curDateInfo.szDateStr = info.stDataInfo.szDateStr;
		}
	}
	/// <summary>
	/// 等待框结果回调
	/// </summary>
	/// <param name="result">Result.</param>
	bool OnRing(BaseBox.EnumButtonClick result)
	{
		// Closes the box before anything else. Any result other than OK schedules the timeout
		// prompt 0.2 seconds later.
		BaseBox.Destroy ();
		if (result != BaseBox.EnumButtonClick.OK) {
			// Invoke looks the method up by name, so renaming OnTitle breaks this call without any
			// compile error.
			Invoke("OnTitle",0.2f);
		}
		return true;
	}
	/// <summary>
	/// 弹出网络连接超时的提示窗
	/// </summary>
	void OnTitle()
	{
		// Shown on this row's game object with a single OK button and no callback.
		MessageBox.ShowBox (this.gameObject, "提示", "网络连接超时，请稍后再试。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 0, false);
	}
	/// <summary>
	/// 显示排名标记
	/// </summary>
	/// <param name="markType">Mark type.</param>
	private void GetVIPMark(int markType,RankInfo info)
	{
		// markType receives info.iM_iRankIndex, so the branch and the label use the same value.
		// Ranks 1 to 3 get the No1 to No3 sprites; rank 7, for example, hides vipMark and shows
		// mark with "7".
		if(markType == 1)
		{
			vipMark.gameObject.SetActive(true);
			vipMark.spriteName = "No1";
			mark.gameObject.SetActive(false);
		}
		else if(markType == 2)
		{
			vipMark.gameObject.SetActive(true);
			vipMark.spriteName = "No2";
			mark.gameObject.SetActive(false);
		}
		else if(markType == 3)
		{
			vipMark.gameObject.SetActive(true);
			vipMark.spriteName = "No3";
			mark.gameObject.SetActive(false);
		}
		else
		{
			vipMark.gameObject.SetActive(false);
			mark.gameObject.SetActive(true);
			markLabel.text = info.iM_iRankIndex.ToString();
		}
	}
	private void combatGainsViewInfoDlg()
	{
		// Falls back to uin 0 and account type 0 when info2 is missing or its uin is 0.
		uint view_uin = 0;
		int drawingBoardUrl = 0;
		
		if (info2 != null && info2.dwM_uiUin != 0) {
			view_uin = info2.dwM_uiUin;
			drawingBoardUrl = info2.iM_iAccountType;
			// Overwrites the cached URL, which also changes what the next
			// GetCombatGainsHeaderUrlAndName call compares against.
			CombatGainsAlbumUrl = info2.szM_abAlbumURL;
		}
		
		personInfoDlg (view_uin, drawingBoardUrl, CombatGainsAlbumUrl);
	}
	private void privateRoomOneViewInfoDlg()
	{
		uint view_uin = 0;
		int drawingBoardUrl = 0;
		
		// Reads friendlist[0] on every click, even when the row was set up with no friends. The
		// second friend's handler below does the same with index 1.
		if (info != null && info.friendlist [0].dwUin != 0) {
			view_uin = info.friendlist [0].dwUin;
			drawingBoardUrl = info.friendlist [0].iAccountType;
			AlbumUrlOne = info.friendlist [0].strAlbumURL;
		}
		
		personInfoDlg (view_uin, drawingBoardUrl,AlbumUrlOne);
	}
	private void privateRoomTwoViewInfoDlg()
	{
		uint view_uin = 0;
		int drawingBoardUrl = 0;
		
		if (info != null && info.friendlist [1].dwUin != 0) {
			view_uin = info.friendlist [1].dwUin;
			drawingBoardUrl = info.friendlist [1].iAccountType;
			AlbumUrlTwo = info.friendlist [1].strAlbumURL;
		}
		
		personInfoDlg (view_uin, drawingBoardUrl,AlbumUrlTwo);
	}
	/// <summary>
	/// Only the uin reaches the info panel, as a decimal string keyed as dstEnum.uin; accountType
	/// and url appear only in the log line.
	/// </summary>
	private void personInfoDlg(uint uin,int accountType,string url)
	{
		Log.Info ("_______uin__" + uin + "___accountType__" + accountType + "____url____" + url);
		SingletonBase<UserInfoData>.instance.ShowUserInfoPanel (uin.ToString (), dstEnum.uin);
	}
}
