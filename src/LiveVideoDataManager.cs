/*
 * Singleton that fills a QGameKit user account from the Apollo login info and loads live-video
 * entries from an XML file, then answers lookups by chess room type and id. Init has to run before
 * GetLiveVideoData gives results: it fills the account, clears and refills the list, and sets up
 * QGameKit the first time entries are found. The static LiveVideoView.isInitialized flag guards
 * that setup. QGameKit reads the account back through userAccountDelegate, which returns this
 * singleton's UserAccount.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class LiveVideoDataManager : SingletonBase<LiveVideoDataManager>
{
    private List<LiveVideoData> liveVideoDataList = new List<LiveVideoData>();
    private QGameKit.UserAccount userAccount = new QGameKit.UserAccount();

    public QGameKit.UserAccount UserAccount
    {
        get{
            return this.userAccount;
        }
    }
    public bool GetLiveVideoData(string liveChessRoomType, string liveChessRoomId, out LiveVideoData outData)
    {
        bool isFind = false;
        outData = null;

        // Lookups can succeed only for WeChat or QQ accounts; a Guest account always gets false
        // and null, whatever the list holds.
        if (this.userAccount.platform == QGameKit.LoginPlatform.QQ ||
            this.userAccount.platform == QGameKit.LoginPlatform.WeChat)
        {
            // Linear scan that stops at the first entry whose type and id both match, so any later
            // duplicates are never returned.
            for(int i=0; i<this.liveVideoDataList.Count; ++i)
            {
                LiveVideoData data = this.liveVideoDataList[i];
                if (data.LiveChessRoomType == liveChessRoomType && data.LiveChessRoomId == liveChessRoomId)
                {
                    outData = data;
                    isFind = true;
                    break;
                }
            }
        }
        return isFind;
    }

    /// <summary>
    /// Passed to QGameKit.Setup as the source of the account.
    /// </summary>
    private QGameKit.UserAccount userAccountDelegate() {
        return SingletonBase<LiveVideoDataManager>.instance.UserAccount;
    }

    public void Init(string pathText)
    {
        // init UserAccount
        LoginInfo loginInfo = ApolloCommon.GetApolloLoginInfo();
        // AccountType 1 maps to WeChat and 2 to QQ, each with its own app id; any other value
        // becomes Guest, and appId keeps whatever it held before.
        switch (loginInfo.AccountType)
        {
            case 1:
                this.userAccount.platform = QGameKit.LoginPlatform.WeChat;
                this.userAccount.appId = GameDefine.WXAppId;
                break;
            case 2:
                this.userAccount.platform = QGameKit.LoginPlatform.QQ;
                this.userAccount.appId = GameDefine.QQAppId;
                break;
            default:
                this.userAccount.platform = QGameKit.LoginPlatform.Guest;
                Log.Info("Init LiveVideoDataManager user account error. Not support login Platform: " + loginInfo.AccountType);
                break;
        }
        // The open id and access token are copied for every account type, Guest included.
        this.userAccount.id = loginInfo.OpenId;
        this.userAccount.token = loginInfo.accessToken;
        Log.Info("Init LiveVideoDataManager user account: " + this.userAccount.platform + "," + this.userAccount.appId + "," + this.userAccount.id);

        Log.Info("Init LiveVideoDataManager with path: " + pathText);
        // Cleared first, so entries from an earlier Init never survive; if loading throws, the
        // list keeps only the entries added before the exception.
        this.liveVideoDataList.Clear();
        try
        {
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver keeps the loader from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(pathText);
            // Only LiveVideoNew elements under Root/LiveVideos are read; elements with other names
            // are ignored.
            XmlNodeList liveVideoNodeList = xmlDoc.SelectNodes("//Root/LiveVideos/LiveVideoNew");
            if (liveVideoNodeList.Count > 0)
            {
                // Setup runs only when at least one entry exists, and the shared static flag stops
                // later Init calls from running it again.
                if (!LiveVideoView.isInitialized)
                {
                    QGameKit.Environment environment = QGameKit.Environment.Release;
                    QGameKit.Setup(GameDefine.QQAppId, GameDefine.WnsID, (QGameKit.CaptureType)17, this.userAccountDelegate, environment);
                    LiveVideoView.isInitialized = true;
                }

                foreach (XmlElement eachLiveVideoNode in liveVideoNodeList)
                {
                    LiveVideoData liveVideoData = new LiveVideoData();
                    liveVideoData.RoomId = eachLiveVideoNode.GetAttribute("roomid");
                    liveVideoData.LiveChessRoomId = eachLiveVideoNode.GetAttribute("livechessroomid");
                    liveVideoData.LiveChessRoomType = eachLiveVideoNode.GetAttribute("livechessroomtype");

                    // The attribute values 1, 2 and 3 map to Guide, Chat and Video, one above the
                    // enum values; a missing or different value keeps Guide.
                    liveVideoData.DefaultTabType = LiveVideoData.TabType.Guide;
                    string defaultTabTypeString = eachLiveVideoNode.GetAttribute("defaulttabtype");
                    if (defaultTabTypeString == "1"){
                        liveVideoData.DefaultTabType = LiveVideoData.TabType.Guide;
                    }
                    else if (defaultTabTypeString == "2"){
                        liveVideoData.DefaultTabType = LiveVideoData.TabType.Chat;
                    }
                    else if (defaultTabTypeString == "3"){
                        liveVideoData.DefaultTabType = LiveVideoData.TabType.Video;
                    }
                    this.liveVideoDataList.Add(liveVideoData);
                }
            }
        }
        catch (Exception e)
        {
            // Any load or parse error is logged and swallowed, so Init does not throw from this
            // block.
            Log.Info("Init LiveVideoDataManager error: \n" + e.ToString());
        }
    }
}
