/*
 * Fills one row of a ranking list from a RankInfo. OnShowRankInfo looks up the row's child widgets
 * by path and stores the entry, then sets the rank badge or number, the avatar texture and the
 * membership and platform badges. The stored album URL is shared with OnEnable, which requests the
 * avatar again each time the row becomes active after its first fill. Clicking the avatar frame
 * opens the user info panel for the stored uin. Widgets are looked up only inside OnShowRankInfo,
 * so it has to run before anything else here uses them.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;

public class MainRankCellView : EventView
{
	/// <summary>
	/// Entry currently shown; it stays null until the first OnShowRankInfo, which is why
	/// viewInfoDlg checks it.
	/// </summary>
	public RankInfo showInfo;

    private UILabel markLabel;
    private UITexture header;
    private UISprite vipMark;
    private UISprite mark;
    private UISprite Platform;
    private UISprite QQVIP;
    private UIButton picBtn;
	uint playerUin;
	/// <summary>
	/// Last URL requested for the avatar; GetRankHeaderUrlAndName compares against it to skip
	/// repeat downloads.
	/// </summary>
	string AlbumUrl;

	void OnEnable()
	{
		// header is null until OnShowRankInfo has run, so a row enabled before its first fill
		// requests no image.
		if (header != null)
		{
			AsyncImageDownload.CreateSingleton().SetAsyncImage(AlbumUrl, header);
		}
	}
	public void OnShowRankInfo( RankInfo info)
	{
        
		header = this.transform.Find("pic_mask/pic").GetComponent<UITexture>();
        picBtn = this.transform.Find("pic_mask/pic_box").GetComponent<UIButton>();
        EventDelegate.Add(picBtn.onClick, viewInfoDlg);
        mark = this.transform.Find("Mark").GetComponent<UISprite>();
        markLabel = this.transform.Find("Number/Label").GetComponent<UILabel>();

        QQVIP = this.transform.Find("QQVIP").GetComponent<UISprite>();
        Platform = this.transform.Find("Platform").GetComponent<UISprite>();


		showInfo = info;
        // Must come after the lookups above, since it writes to mark, markLabel and header.
        GetRankHeaderUrlAndName();

        Log.Info("___info.m_iVip___" + info.m_iVip);
        // m_iVip values 1 and 2 choose different membership sprites, and any other value hides the
        // membership badge and lets the privilege state decide the platform badge. A game-center
        // value of 2 gives the same 21x24 badge at (32, 33) in every branch.
        if (info.m_iVip == 1)
        {
            QQVIP.gameObject.SetActive(true);
            QQVIP.spriteName = "QQPTvip";

            if (info.m_iGameCenter == 2)
            {
                Platform.gameObject.SetActive(true);
                Platform.spriteName = "QQfriend";
                Platform.width = 21;
                Platform.height = 24;
                Platform.transform.localPosition = new Vector3(32, 33, 0);
            }
            else
            {
                Platform.gameObject.SetActive(false);
            }
        }
        else if (info.m_iVip == 2)
        {
            QQVIP.gameObject.SetActive(true);
            QQVIP.spriteName = "QQCJvip";
            if (info.m_iGameCenter == 2)
            {
                Platform.gameObject.SetActive(true);
                Platform.spriteName = "QQfriend";
                Platform.width = 21;
                Platform.height = 24;
                Platform.transform.localPosition = new Vector3(32, 33, 0);
            }
            else
            {
                Platform.gameObject.SetActive(false);
            }
        }
        else
        {
            QQVIP.gameObject.SetActive(false);
            Log.Info("___info.m_iGameCenter___" + info.m_iGameCenter);
            if (info.m_iGameCenter == 2)
            {
                Platform.gameObject.SetActive(true);
                Platform.spriteName = "QQfriend";
                Log.Info("___Platform.spriteName___" + Platform.spriteName);
                Platform.width = 21;
                Platform.height = 24;
                Platform.transform.localPosition = new Vector3(32, 33, 0);
            }
            else if (info.privilegeState != PrivilegeState.NO)
            {
                if (info.privilegeState == PrivilegeState.TODAY_ON)
                {
                    Platform.gameObject.SetActive(true);
                    Platform.spriteName = "weixingame";
                    Log.Info("___Platform.spriteName___" + Platform.spriteName);
                    Platform.width = 20;
                    Platform.height = 20;
                    Platform.transform.localPosition = new Vector3(32, -25, 0);
                }
                else if (info.privilegeState == PrivilegeState.TODAY_OFF)
                {
                    Platform.gameObject.SetActive(true);
                    Platform.spriteName = "weixingamehui";
                    Log.Info("___Platform.spriteName___" + Platform.spriteName);
                    Platform.width = 20;
                    Platform.height = 20;
                    Platform.transform.localPosition = new Vector3(32, -25, 0);
                }
            }
            else
            {
                Platform.gameObject.SetActive(false);
            }
        }
	}

	public void OnClick()
	{
	}

	void GetRankHeaderUrlAndName()
	{
		playerUin = showInfo.dwM_uiUin;
		// Sets the rank badge or number before the avatar check, so the early return below cannot
		// skip it.
		GetVIPMark(showInfo.iM_iRankIndex);
		// Skips the download when the stored and the new URL are both non-empty and equal; if
		// either is empty a new request is made.
		if (!String.IsNullOrEmpty(AlbumUrl) && !String.IsNullOrEmpty(showInfo.szM_abAlbumURL) && AlbumUrl.CompareTo(showInfo.szM_abAlbumURL) == 0){
			return;
		}
		AlbumUrl = showInfo.szM_abAlbumURL;
		// An inactive avatar is not loaded here; OnEnable requests the stored URL once the row is
		// shown.
		if (header.active){
			AsyncImageDownload.CreateSingleton().SetAsyncImage(AlbumUrl, header);
		}
	}

	void GetVIPMark(int markType)
	{
		// Ranks 1 to 3 get a sprite badge and hide the number's parent object; every other index,
		// including 0 or negatives, is shown as text. Example: index 7 hides the badge and shows
		// 7.
		if(markType == 1){
            mark.gameObject.SetActive(true);
            mark.spriteName = "No1";
            markLabel.transform.parent.gameObject.SetActive(false);
		}else if(markType == 2){
            mark.gameObject.SetActive(true);
            mark.spriteName = "No2";
            markLabel.transform.parent.gameObject.SetActive(false); 
		}else if(markType == 3){
            mark.gameObject.SetActive(true);
            mark.spriteName = "No3";
            markLabel.transform.parent.gameObject.SetActive(false); 
		}else {
            mark.gameObject.SetActive(false);
            markLabel.transform.parent.gameObject.SetActive(true);
		    markLabel.text = showInfo.iM_iRankIndex.ToString();

        }
	}

	void viewInfoDlg()
	{
		// A uin of 0 counts as no player, so the click does nothing.
		if(showInfo != null && showInfo.dwM_uiUin != 0){
            SingletonBase<UserInfoData>.instance.ShowUserInfoPanel(showInfo.dwM_uiUin.ToString(), dstEnum.uin);
		}
	}
}
