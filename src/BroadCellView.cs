/*
 * Fills one list cell that shows a two-player broadcast game, and when the cell is tapped it hands
 * that game to the live-game view. OnShowTelecastInfo is the main entry point. It calls
 * GetCacheHandle to resolve the child widgets, resets and styles them for the current scene,
 * stores the given BroadcastShowInfo in showInfo, and then fills the title, status, flags,
 * avatars, names and marks. UpdateSupport, OnEnable, UpdateWatchCount and OnClick all read that
 * stored showInfo, so they depend on a prior OnShowTelecastInfo call with non-null info. OnClick
 * copies the game into the static LiveInfo and dispatches a fetch event to whichever scene view is
 * current.
 */
using UnityEngine;
using System;
using sellalia;
using strange.extensions.mediation.impl;

/// <summary>
/// Strange EventView subclass. Widget fields stay null until GetCacheHandle runs, and
/// Start/OnDestroy tie the cell to the bet-list callbacks.
/// </summary>
public class BroadCellView :EventView
{
    private UILabel typeLabel;
    private UILabel roomID;
    private UILabel handNumber;
    private UILabel resultLabel;
    private UILabel watchCount;

    private UILabel nameWhiteLabel;
    private UILabel gradeWhiteLable;
    private UITexture whiteHeader;
    private UISprite countryWhite;
    private UISprite markWhite;

    private UILabel nameBlackLabel;
    private UILabel gradeBlackLable;
    private UITexture blackHeader;
    private UISprite countryBlack;
    private UISprite markBlack;

    private UISprite whiteColor;
    private UISprite blackColor;

    private UIButton whitePicBtn;
    private UIButton blackPicBtn;
    private UISprite PlayerBg;
    private UISprite PersonNumIcon;

    UISprite TieSp;
    UISprite WinSp;
    UISprite LoseSp;
    UISprite NormalSp;


    /// <summary>
    /// Default text and tint colour. Most labels are reset to it on every OnShowTelecastInfo call.
    /// </summary>
    UnityEngine.Color32 NormalColor = new UnityEngine.Color32(13, 75, 42, 255);
    /// <summary>
    /// Replaces NormalColor on both name labels when the game's IsNewAuto23Overstriking flag is
    /// set.
    /// </summary>
    UnityEngine.Color32 MingjuColor = new UnityEngine.Color32(48, 46, 159, 255);

    // 三种颜色
    UnityEngine.Color32 FirstColor1 = new UnityEngine.Color32(0xce, 0x9c, 0x77, 255);
    UnityEngine.Color32 FirstColor2 = new UnityEngine.Color32(0x5f, 0x32, 0x10, 255);
    UnityEngine.Color32 SecondColor1 = new UnityEngine.Color32(0x7c, 0xa4, 0xbe, 255);
    UnityEngine.Color32 SecondColor2 = new UnityEngine.Color32(0x0d, 0x2a, 0x5b, 255);
    UnityEngine.Color32 ThirdColor1 = new UnityEngine.Color32(0x97, 0xb1, 0xa6, 255);
    UnityEngine.Color32 ThirdColor2 = new UnityEngine.Color32(0x0d, 0x4b, 0x2a, 255);

    /// <summary>
    /// Set only by OnShowTelecastInfo, and it refers to the caller's object rather than a copy, so
    /// the iOnline writes below change that shared object.
    /// </summary>
    public BroadcastShowInfo showInfo;

    /// <summary>
    /// Last avatar URL requested for each side; a download starts only when the incoming URL
    /// differs. Both start empty, so the first valid URL is always requested if its header widget
    /// is active.
    /// </summary>
    private string whitePlayerHeadurl = string.Empty;
    private string blackPlayerHeadurl = string.Empty;

    /// <summary>
    /// Neither field is read or written in this file.
    /// </summary>
    private string selfHead;
    private string otherHead;

    /// <summary>
    /// Looked up last in GetCacheHandle, so a non-null mask shows that all earlier lookups
    /// finished; it also serves as the "already cached" test.
    /// </summary>
    UISprite mask;

    /// <summary>
    /// Copied from the player entries each time the header and name refresh runs.
    /// </summary>
    uint whitePlayerUin = 0;
    uint blackPlayerUin = 0;

    /// <summary>
    /// Header fields are null until GetCacheHandle has run, so this check keeps a re-enabled cell
    /// from reloading before it was first filled. Inactive headers are skipped because avatar
    /// downloads need an active texture.
    /// </summary>
    void OnEnable()
    {
        if (whiteHeader != null && blackHeader != null && whiteHeader.active && blackHeader.active)
            GetTelecastHeaderUrlAndName();
    }

    /// <summary>
    /// Copies creation time, game ID, chess ID, betting-room flag and status into the static
    /// LiveInfo for the view opened next. If showInfo is null, it logs an error and leaves LiveInfo
    /// unchanged.
    /// </summary>
    public void SetLiveInfo()
    {
        if (showInfo != null)
        {
            Log.Info("SetLiveInfo : CreateTime:  " + showInfo.showConfig.iCreateTime + " chessID: " + showInfo.showConfig.iChessid);
            LiveInfo.CreateTime = showInfo.showConfig.iCreateTime;
            LiveInfo.IGameID = showInfo.showConfig.iGameID;
            LiveInfo.ChessID = showInfo.showConfig.iChessid;

            LiveInfo.is_betting_room = showInfo.showConfig.is_betting_room;
            LiveInfo.Status = showInfo.iStatus;
        }
        else
        {
            Log.Error("showInfo is null");
        }
    }

    /// <summary>
    /// Resolves every widget by its child path once per cell. If a path is missing, GetComponent
    /// runs on a null Transform and throws before mask is assigned, so the next call tries all
    /// lookups again.
    /// </summary>
    public void GetCacheHandle()
    {
        if (mask == null)
        {
            typeLabel = transform.Find("Title/gameName").GetComponent<UILabel>();
            roomID = transform.Find("Title/id").GetComponent<UILabel>();
            handNumber = transform.Find("Title/handNumber").GetComponent<UILabel>();
            resultLabel = transform.Find("Title/result").GetComponent<UILabel>();
            PersonNumIcon = transform.Find("Title/PersonNum").GetComponent<UISprite>();
            watchCount = transform.Find("Title/count").GetComponent<UILabel>();

            nameWhiteLabel = transform.Find("Player1/Bg/Name_white").GetComponent<UILabel>();
            gradeWhiteLable = transform.Find("Player1/Bg/Grade").GetComponent<UILabel>();
            whiteHeader = transform.Find("Player1/Bg/pic_mask/pic").GetComponent<UITexture>();
            countryWhite = transform.Find("Player1/Bg/Country").GetComponent<UISprite>();
            markWhite = transform.Find("Player1/Bg/Mark").GetComponent<UISprite>();

            nameBlackLabel = transform.Find("Player2/Bg/Name_black").GetComponent<UILabel>();
            gradeBlackLable = transform.Find("Player2/Bg/Grade").GetComponent<UILabel>();
            blackHeader = transform.Find("Player2/Bg/pic_mask/pic").GetComponent<UITexture>();
            countryBlack = transform.Find("Player2/Bg/Country").GetComponent<UISprite>();
            markBlack = transform.Find("Player2/Bg/Mark").GetComponent<UISprite>();

            whiteColor = transform.Find("Player1/Bg/stone_white").GetComponent<UISprite>();
            blackColor = transform.Find("Player2/Bg/stone_black").GetComponent<UISprite>();

            whitePicBtn = transform.Find("Player1/Bg/pic_mask/pic_box").GetComponent<UIButton>();
            blackPicBtn = transform.Find("Player2/Bg/pic_mask/pic_box").GetComponent<UIButton>();
            PlayerBg = transform.Find("bg").GetComponent<UISprite>();

            TieSp = transform.Find("Status/TieSp").GetComponent<UISprite>();
            WinSp = transform.Find("Status/WinSp").GetComponent<UISprite>();
            LoseSp = transform.Find("Status/LoseSp").GetComponent<UISprite>();
            NormalSp = transform.Find("Status/NomalSp").GetComponent<UISprite>();

            mask = transform.Find("shadow").GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Shows a ring-style message box anchored to this cell's GameObject, using the text and timing
    /// arguments given here.
    /// </summary>
    public void OnTelTitle()
    {
		MessageBox.ShowBoxCopy (this.gameObject, "正在读取当前对局", BaseBox.EnumBoxType.Ring, 0, false, 1.5f);
    }

	/// <summary>
	/// Registers UpdateSupport with the bet-list manager. The Contains check keeps the same
	/// delegate from being added twice.
	/// </summary>
	protected override void Start(){
		 if(!SingletonBase<MyGuessListDataManager>.instance.CallBacks.Contains(UpdateSupport)){
			SingletonBase<MyGuessListDataManager>.instance.CallBacks.Add(UpdateSupport);
		}
	}

	/// <summary>
	/// Removes the callback so the manager never calls into a destroyed cell.
	/// </summary>
	protected override void OnDestroy(){
		if(SingletonBase<MyGuessListDataManager>.instance.CallBacks.Contains(UpdateSupport)){
			SingletonBase<MyGuessListDataManager>.instance.CallBacks.Remove(UpdateSupport);
		}
	}

	/// <summary>
	/// The callback ignores its data argument and re-queries the bet state for the stored room.
	/// Example: bet placed on black turns the Player2 marker on and the Player1 marker off; no bet
	/// turns both off. It does nothing before showInfo is set.
	/// </summary>
	void UpdateSupport(object[] data){
		if(this.showInfo != null){
			Transform betWhite = transform.Find("Player1/Bg/su");
			Transform betBlock = transform.Find("Player2/Bg/su");

			bool isSupportBlack = false;
			bool isBetInRoom = SingletonBase<MyGuessListDataManager>.instance.GetSupportBlackInRoom(showInfo.showConfig.iRoomID,out isSupportBlack);

			Log.Info("info.showConfig.iRoomID=" + showInfo.showConfig.iRoomID + "isbet==" + isBetInRoom + "isblack==" + isSupportBlack);
			if(isBetInRoom)
			{
				betWhite.gameObject.SetActive(!isSupportBlack);
				betBlock.gameObject.SetActive(isSupportBlack);
			}
			else
			{
				betWhite.gameObject.SetActive(false);
				betBlock.gameObject.SetActive(false);
			}
		}
	}

    /// <summary>
    /// showType chooses the title cut length and which ID and hand-number widgets are hidden. index
    /// only matters in the list and main scenes, and -1 means no list position. With null info, the
    /// call resets markers and styling, hides the watch count and returns, keeping the previous
    /// showInfo.
    /// </summary>
    public void OnShowTelecastInfo(int showType, BroadcastShowInfo info = null, int index = -1)
    {
        GetCacheHandle();
        Transform betWhite = transform.Find("Player1/Bg/su");
        // Returns before any styling when the prefab has no bet marker under Player1.
        if(betWhite == null){
            Log.Error("betWhite == null");
            return;
        }
        Transform betBlock = transform.Find("Player2/Bg/su");
        // Both markers are cleared first, so a reused cell never keeps the previous room's marker
        // when info is null.
        betWhite.gameObject.SetActive(false);
        betBlock.gameObject.SetActive(false);

        if(info != null){
            bool isSupportBlack = false;
            bool isBetInRoom = SingletonBase<MyGuessListDataManager>.instance.GetSupportBlackInRoom(info.showConfig.iRoomID,out isSupportBlack);

			Log.Info("info.showConfig.iRoomID=" + info.showConfig.iRoomID + "isbet==" + isBetInRoom + "isblack==" + isSupportBlack);
            if(isBetInRoom)
            {
                betWhite.gameObject.SetActive(!isSupportBlack);
                betBlock.gameObject.SetActive(isSupportBlack);
            }
            else
            {
                betWhite.gameObject.SetActive(false);
                betBlock.gameObject.SetActive(false);
            }
        }


        // Only types 1 and 2 force the certification marks on; other types keep whatever
        // visibility the marks already had.
        if (showType == 1 || showType == 2)
        {
            markBlack.gameObject.SetActive(true);
            markWhite.gameObject.SetActive(true);
        }
        mask.gameObject.SetActive(false);
        // The three index branches below assign identical sprites and colours. The branch is taken
        // only in the two list-style scenes and only when an index was passed.
        if ((SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene" || SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene") && index != -1)
        {
            if (index == 0)
            {
                PlayerBg.spriteName = "shuimo3";
                PersonNumIcon.color = NormalColor;
                typeLabel.color = NormalColor;
                watchCount.color = NormalColor;
                nameBlackLabel.color = NormalColor;
                nameWhiteLabel.color = NormalColor;
                gradeBlackLable.color = NormalColor;
                gradeWhiteLable.color = NormalColor;
                resultLabel.color = NormalColor;
                TieSp.spriteName = "ping2";
                WinSp.spriteName = "sheng1";
                LoseSp.spriteName = "fu3";
                NormalSp.spriteName = "dui3";


            }
            else if (index == 1)
            {
                PlayerBg.spriteName = "shuimo3";
                PersonNumIcon.color = NormalColor;
                typeLabel.color = NormalColor;
                watchCount.color = NormalColor;
                nameBlackLabel.color = NormalColor;
                nameWhiteLabel.color = NormalColor;
                gradeBlackLable.color = NormalColor;
                gradeWhiteLable.color = NormalColor;
                resultLabel.color = NormalColor;
                TieSp.spriteName = "ping2";
                WinSp.spriteName = "sheng1";
                LoseSp.spriteName = "fu3";
                NormalSp.spriteName = "dui3";
            }
            else
            {
                PlayerBg.spriteName = "shuimo3";
                PersonNumIcon.color = NormalColor;
                typeLabel.color = NormalColor;
                watchCount.color = NormalColor;
                nameBlackLabel.color = NormalColor;
                nameWhiteLabel.color = NormalColor;
                gradeBlackLable.color = NormalColor;
                gradeWhiteLable.color = NormalColor;
                resultLabel.color = NormalColor;
                TieSp.spriteName = "ping2";
                WinSp.spriteName = "sheng1";
                LoseSp.spriteName = "fu3";
                NormalSp.spriteName = "dui3";
            }
        }
        else
        {
            // In any other scene, or without an index, the background and people icon are tinted
            // plain white instead of changing sprites.
            PlayerBg.color = new UnityEngine.Color32(255, 255, 255, 255);
            PersonNumIcon.color = new UnityEngine.Color32(255, 255, 255, 255);
            typeLabel.color = NormalColor;
            watchCount.color = NormalColor;
            nameBlackLabel.color = NormalColor;
            nameWhiteLabel.color = NormalColor;
            gradeBlackLable.color = NormalColor;
            gradeWhiteLable.color = NormalColor;
            resultLabel.color = NormalColor;
            TieSp.spriteName = "ping2";
            WinSp.spriteName = "sheng1";
            LoseSp.spriteName = "fu3";
            NormalSp.spriteName = "dui3";
        }

        // The room counts as unchanged only when both server ID and room ID match the stored info.
        // In that case the watch count shown by UpdateWatchCount stays visible; otherwise it is
        // hidden until the next UpdateWatchCount call.
        bool new_room = true;
        if (showInfo != null && info!=null)
        {
            if (showInfo.showConfig.iSvrID == info.showConfig.iSvrID && showInfo.showConfig.iRoomID == info.showConfig.iRoomID)
            {
                new_room = false;
            }

          
        }

        if(new_room)
        {
            watchCount.gameObject.SetActive(false);
            PersonNumIcon.gameObject.SetActive(false);
        }
        if (info == null)
        {
            return;
        }
        // The freshly created object is replaced at once, so showInfo ends up sharing the caller's
        // instance.
        showInfo = new BroadcastShowInfo();
        showInfo = info;
        if (string.IsNullOrEmpty(info.showConfig.sTitle))
        {
            typeLabel.text = UIHelper.GetGameType(info.showConfig.iSiteType);
        }
        else
        {
            // Maximum length passed to GetNickName for the title; the default is 10. Example:
            // showType 3 gives 17, so a 20-character title is cut to fit 17.
            int cutnum = 10;
            if (showType == 1)
            {
                cutnum = 27;
            }
            else if (showType == 2)
            {
                cutnum = 15;
            }
            else if (showType == 3)
            { 
                cutnum = 17;
            }
            else if (showType == 4)
            {
                cutnum = 12;
            }
            typeLabel.text = StringHelper.GetNickName(info.showConfig.sTitle, cutnum);
        }
        // This chain and the next one run independently. showType 2 ends with the ID hidden even
        // though its text is set. showType 1 in the main scene leaves visibility as it was.
        if (showType == 2)
        {
            roomID.gameObject.SetActive(false);
            roomID.text = "ID:" + info.showConfig.iShowID.ToString();
        }
        else  if(showType == 1 && SceneManager.Instance.CurrentSceneName != "ScenePrefab/MainScene")
        {
            roomID.gameObject.SetActive(false);
            handNumber.gameObject.SetActive(false);
            
        }

        if (showType == 4)
        {
            roomID.gameObject.SetActive(true);
            roomID.text = "ID:" + info.showConfig.iShowID.ToString();
        }
        else if(showType == 3)
        {
            roomID.gameObject.SetActive(false);
            handNumber.gameObject.SetActive(false); 
        }
        // The bracketed status is appended after truncation, so it is never cut off. The live-list
        // scene also writes the status alone into resultLabel.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
        {
            typeLabel.text += "【"+ UIHelper.GetRoomStatus(info.iStatus) + "】";
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene")
        {
            typeLabel.text += "【" + UIHelper.GetRoomStatus(info.iStatus) + "】";
            resultLabel.text = UIHelper.GetRoomStatus(info.iStatus);
        }

        // Colour 1 selects the white flag and every other value the black one. If more than one
        // entry shares a side, the last one read wins.
        for (int i = 0; i < info.showConfig.nPlayerNum; i++)
        {
            string iconID = GlobalResManager.UICSM_GetCountryIconID((CountryCode)info.showConfig.m_playerInfo[i].iCountry);
            if (info.showConfig.m_playerInfo[i].iPlayerColor == 1)
            {
                countryWhite.spriteName = iconID;
            }
            else
            {
                countryBlack.spriteName = iconID;
            }
        }

        // Negative online counts are clamped to zero on the shared info object.
        if (info.iOnline < 0)
            info.iOnline = 0;

        // Must run after showInfo is assigned, because it reads players from showInfo rather than
        // from info.
        GetTelecastHeaderUrlAndName();
        // Statuses 3 and 4 select one pair of backgrounds and all other statuses another. Scenes
        // other than the two named keep the sprite set earlier, and the shadow is hidden in both
        // cases.
        if (info.iStatus == 3 || info.iStatus == 4)
        {

            PlayerBg.gameObject.SetActive(true);
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene")
            {
                PlayerBg.spriteName = "liebiaohui";
            }

            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
            {
                PlayerBg.spriteName = "shuimo4";
            }
            mask.gameObject.SetActive(false);
        }
        else
        {
            PlayerBg.gameObject.SetActive(true);
            mask.gameObject.SetActive(false);
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene")
            {
                PlayerBg.spriteName = "shuimo5";
            }
            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
            {
                PlayerBg.spriteName = "shuimo3";
            }
        }

        // iReserve2 is passed as the result code for the status sprites.
        GetPlayStatusSp(info.iStatus, info.iReserve2);
        // Runs last so MingjuColor overrides the NormalColor assigned earlier in this call.
        if (info.showConfig.IsNewAuto23Overstriking)
        {
            nameBlackLabel.color = MingjuColor;
            nameWhiteLabel.color = MingjuColor;
        }

    }

    /// <summary>
    /// Statuses 3, 4 and 14 show one result sprite: result 3 shows Tie, 1 shows Lose, 2 shows Win.
    /// Any other result code with those statuses leaves all four sprites as they were. All other
    /// statuses show only the normal sprite.
    /// </summary>
    void GetPlayStatusSp(int playStatus,int resultStatus)
    {
        if (playStatus == 3 || playStatus == 4 || playStatus == 14)
        {
            if (resultStatus == 3)
            {
                TieSp.gameObject.SetActive(true);
                WinSp.gameObject.SetActive(false);
                LoseSp.gameObject.SetActive(false);
                NormalSp.gameObject.SetActive(false);
            }
            else if (resultStatus == 1)
            {
                TieSp.gameObject.SetActive(false);
                WinSp.gameObject.SetActive(false);
                LoseSp.gameObject.SetActive(true);
                NormalSp.gameObject.SetActive(false);
            }
            else if (resultStatus == 2)
            {
                TieSp.gameObject.SetActive(false);
                WinSp.gameObject.SetActive(true);
                LoseSp.gameObject.SetActive(false);
                NormalSp.gameObject.SetActive(false);
            }
        }
        else
        {
            NormalSp.gameObject.SetActive(true);
            TieSp.gameObject.SetActive(false);
            WinSp.gameObject.SetActive(false);
            LoseSp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Invoked seven seconds after a click. Network type 0 and type 10 each show a tip box, and
    /// type 21 does nothing. The type is read again for each comparison rather than once.
    /// </summary>
    void CheckNetWorkType()
    {
        if(SingletonBase<AppData>.instance.GetnetworkType() == 0)
		{
			string content = "请连接到可用网络";
			MessageBox.ShowBoxCopy (this.gameObject, content, BaseBox.EnumBoxType.Tip,0, true, 1.5f);
		}

		else if(SingletonBase<AppData>.instance.GetnetworkType() == 10)
		{
			string content =  "网络正在重连...";
			MessageBox.ShowBoxCopy (this.gameObject, content, BaseBox.EnumBoxType.Tip, 0,true, 1.5f);
		}

		//服务器维护的时候
		else if(SingletonBase<AppData>.instance.GetnetworkType () == 21)
		{
        }
    }

    /// <summary>
    /// showInfo must already be set, because the log line and branches below dereference it right
    /// after SetLiveInfo. The ring dialog and money request happen for every source type, but only
    /// iSrcType 1 fills LiveInfo and dispatches.
    /// </summary>
    public void OnClick()
    {
        Log.Info("BroadCellView OnClick start ! ");
        SetLiveInfo();
        SingletonBase<NetCommandsFactory>.instance.BetCommands.GetServerMoney();
        Log.Info("BroadCellView OnClick sshowInfo.showConfig.iSrcType: " + showInfo.showConfig.iSrcType);
        UIDialog.Ring(5f, null);
        if (showInfo.showConfig.iSrcType == 1)
        {
            // Runs by method name, so renaming CheckNetWorkType breaks this silently. The
            // seven-second delay comes after the five-second ring.
            Invoke("CheckNetWorkType", 7f);
            LiveInfo.IStartSeq = 0;
            LiveInfo.IGameID = showInfo.showConfig.iGameID;
            LiveInfo.IShowID = showInfo.showConfig.iShowID;
            LiveInfo.IShowType = showInfo.showConfig.iShowType;
            // These LiveInfo fields are overwritten on every pass, so the last player's values
            // remain. Example: with two players, entry 1's account type, colour, dan and country
            // are kept.
            for (int i = 0; i < showInfo.showConfig.nPlayerNum; i++)
            {
                LiveInfo.IAccountType = showInfo.showConfig.m_playerInfo[i].iAccountType;
                LiveInfo.IClientType = showInfo.showConfig.m_playerInfo[i].iClientType;
                LiveInfo.IReserver1 = showInfo.showConfig.m_playerInfo[i].iPlayerColor;
                LiveInfo.IReserver2 = showInfo.showConfig.m_playerInfo[i].iDan; 
                LiveInfo.IReserver3 = showInfo.showConfig.m_playerInfo[i].iDefaultAlbumID;
                LiveInfo.IReserver4 = showInfo.showConfig.m_playerInfo[i].iCountry;
            }

            LiveInfo.BoardSize = showInfo.showConfig.iLine;
            if (string.IsNullOrEmpty(showInfo.showConfig.sTitle))
            {
                LiveInfo.RoomName = UIHelper.GetGameType(showInfo.showConfig.iSiteType);
            }
            else
            {
                LiveInfo.RoomName = showInfo.showConfig.sTitle;
            }

            // RoomID holds the show ID as text, while PCRoomID and PCSrvID hold the config's room
            // and server IDs. SvrID comes from the outer info.
            LiveInfo.RoomID = showInfo.showConfig.iShowID.ToString();
            LiveInfo.SvrID = showInfo.iSvrID;
            LiveInfo.PCSrvID = showInfo.showConfig.iSvrID;
            LiveInfo.PCRoomID = showInfo.showConfig.iRoomID;

            LiveInfo.RoomPeopleNum = showInfo.iOnline;
            // Entries 0 and 1 are read directly, so m_playerInfo needs at least two entries. The
            // attestation icons are the sprite names already set by GetTelecastHeaderUrlAndName.
            LiveInfo.BlackPlayerUin = showInfo.showConfig.m_playerInfo[0].uin;

            LiveInfo.BlackPlayerAccountType = showInfo.showConfig.m_playerInfo[0].iAccountType;
            LiveInfo.BlackPlayerClientType = showInfo.showConfig.m_playerInfo[0].iClientType;
            LiveInfo.BlackAttestationStatusIcon = markBlack.spriteName;
            LiveInfo.WhitePlayerUin = showInfo.showConfig.m_playerInfo[1].uin;
            LiveInfo.WhitePlayerAccountType = showInfo.showConfig.m_playerInfo[1].iAccountType;
            LiveInfo.WhitePlayerClientType = showInfo.showConfig.m_playerInfo[1].iClientType;
            LiveInfo.WhiteAttestationStatusIcon = markWhite.spriteName;

            Log.Info("BroadCellView OnClick AppData.instance.GetBWType(): " + SingletonBase<AppData>.instance.GetBWType());
            int bwType = SingletonBase<AppData>.instance.GetBWType();
            
            Log.Info(" SceneManager.Instance.CurrentSceneName: " + SceneManager.Instance.CurrentSceneName );
            // In the main scene, show types 1 and 2 are written to AppData before the hall view is
            // asked to fetch; other types leave it unchanged. The list scene dispatches only if
            // the broadcast view exists, and any other scene dispatches nothing.
            if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
            {
                Log.Info(" LiveInfo.IShowType " + LiveInfo.IShowType);
                if (LiveInfo.IShowType == 1)
                    SingletonBase<AppData>.instance.SetBWType(1);
                else if (LiveInfo.IShowType == 2)
                    SingletonBase<AppData>.instance.SetBWType(2);

                HallView.Instance.dispatcher.Dispatch(HallViewEvent.FetchLiveChessViewEvent,
                    new LiveData() { iGameID = showInfo.showConfig.iGameID, iShowID = showInfo.showConfig.iShowID , iShowType = showInfo.showConfig.iShowType});

                Log.Info("1iGameID=" + showInfo.showConfig.iGameID + "iShowID=" + showInfo.showConfig.iShowID);
            }                                                                            
            
            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveListScene")
            {
                if (BroadcastView.Instance != null)
                    BroadcastView.Instance.dispatcher.Dispatch(BroadViewEvent.FetchLiveChessViewEvent,
                        new LiveData() { iGameID = showInfo.showConfig.iGameID, iShowID = showInfo.showConfig.iShowID, iShowType = showInfo.showConfig.iShowType });
                Log.Info("2iGameID=" + showInfo.showConfig.iGameID + "iShowID=" + showInfo.showConfig.iShowID);
            }

        }
        else if (showInfo.showConfig.iSrcType == 2)
        {
            
        }
        Log.Info(" BroadCellView OnClick end");

    }

    /// <summary>
    /// An OK result makes the broadcast list refresh. The method returns true for every result.
    /// </summary>
    bool RoomCloseDelegate(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            BroadcastView.Instance.ManualRefreshBroadcastList();
        }
        return true;
    }

    /// <summary>
    /// Reads players from showInfo: colour 1 fills the white side, anything else the black side. It
    /// needs cached widgets and non-null showInfo and sAlbum.
    /// </summary>
    private void GetTelecastHeaderUrlAndName()
    {
        for (int i = 0; i < showInfo.showConfig.nPlayerNum; i++)
        {
            if (showInfo.showConfig.m_playerInfo[i].iPlayerColor == 1)
            {
                whitePlayerUin = showInfo.showConfig.m_playerInfo[i].uin;

                // An album string of five characters or fewer starts no download and leaves the
                // old texture in place. After a download is requested, the URL is cached so
                // repeated refreshes skip it.
                if (showInfo.showConfig.m_playerInfo[i].sAlbum.Length > 5)
                {
                    if (whiteHeader.active && (whitePlayerHeadurl != showInfo.showConfig.m_playerInfo[i].sAlbum))
                    {
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(showInfo.showConfig.m_playerInfo[i].sAlbum, whiteHeader);
                        whitePlayerHeadurl = showInfo.showConfig.m_playerInfo[i].sAlbum;
                    }
                }
                nameWhiteLabel.text = StringHelper.GetNickName(showInfo.showConfig.m_playerInfo[i].szNick, 10);
                gradeWhiteLable.text = UIHelper.GetGradeString(showInfo.showConfig.m_playerInfo[i].iDan);
                // A negative occupation maps to AS_NOR, which gives an empty sprite name.
                // Otherwise the value is cast to AttestationStatus, and the AI list is checked by
                // the uin as text.
                if (showInfo.showConfig.m_playerInfo[i].occupation < 0)
                {
                    markWhite.spriteName = GetAttestationSP(sellalia.AttestationStatus.AS_NOR);
                }
                else
                {
                    bool isAi = ShowTypeManager.GetInstance().aiPlayerUids.Contains(showInfo.showConfig.m_playerInfo[i].uin.ToString());
                    markWhite.spriteName = GetAttestationSP((AttestationStatus)showInfo.showConfig.m_playerInfo[i].occupation,isAi);
                }

                whiteColor.spriteName = "new white_stone";
            }
            else
            {
                blackPlayerUin = showInfo.showConfig.m_playerInfo[i].uin;
                if (showInfo.showConfig.m_playerInfo[i].sAlbum.Length > 5)
                {
                    if (blackHeader.active && (blackPlayerHeadurl != showInfo.showConfig.m_playerInfo[i].sAlbum))
                    {
                        AsyncImageDownload.CreateSingleton().SetAsyncImage(showInfo.showConfig.m_playerInfo[i].sAlbum, blackHeader);
                        blackPlayerHeadurl = showInfo.showConfig.m_playerInfo[i].sAlbum;
                    }
                }

                nameBlackLabel.text = StringHelper.GetNickName(showInfo.showConfig.m_playerInfo[i].szNick, 10);
                gradeBlackLable.text = UIHelper.GetGradeString(showInfo.showConfig.m_playerInfo[i].iDan);
                if (showInfo.showConfig.m_playerInfo[i].occupation < 0)
                {
                    markBlack.spriteName = GetAttestationSP(sellalia.AttestationStatus.AS_NOR);
                } else
                {
                    bool isAi = ShowTypeManager.GetInstance().aiPlayerUids.Contains(showInfo.showConfig.m_playerInfo[i].uin.ToString());
                    markBlack.spriteName = GetAttestationSP((AttestationStatus)showInfo.showConfig.m_playerInfo[i].occupation,isAi);
                }
                blackColor.spriteName = "new black_stone";
            }
        }
    }

    /// <summary>
    /// Maps a certification status and AI flag to a mark sprite name. Example: AS_AMA without AI
    /// gives "biao3", and with AI gives "ai3". AS_NOR and any status not listed return an empty
    /// string. AS_CHA and AS_CHA_NATIONAL share the same AI sprite.
    /// </summary>
    public static string GetAttestationSP(AttestationStatus status,bool isAi = false)
    {
        string ret = string.Empty;
        if (status == sellalia.AttestationStatus.AS_NOR)
        {
            ret = "";
        }
        else if (status == sellalia.AttestationStatus.AS_OCC)
        {
            ret = isAi ? "ai12" : "biao2";
        }
        else if (status == sellalia.AttestationStatus.AS_CHA)
        {
            ret = isAi ? "ai1" : "biao1";
        }
        else if (status == sellalia.AttestationStatus.AS_AMA)
        {
            ret = isAi ? "ai3" : "biao3";
        }
        else if (status == sellalia.AttestationStatus.AS_CHA_NATIONAL)
        {
            ret = isAi ? "ai1" : "biao4";
        }
        else if (status == sellalia.AttestationStatus.AS_CHA_AMATEUR)
        {
            ret = isAi ? "ai2" : "biao5";
        }
        return ret;
    }

    /// <summary>
    /// Shows the count widgets again and stores the count on the shared showInfo. Unlike
    /// OnShowTelecastInfo, it does not clamp negatives, and it needs cached widgets and non-null
    /// showInfo.
    /// </summary>
    public void UpdateWatchCount(int onLineCount)
    {
        watchCount.gameObject.SetActive(true);
        PersonNumIcon.gameObject.SetActive(true);
        showInfo.iOnline = onLineCount;
        watchCount.text = showInfo.iOnline.ToString();
    }
}
