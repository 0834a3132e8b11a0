/*
 * Bridges the game to the Apollo account and social services. It reads the logged-in account
 * record into a LoginInfo, reports which of QQ and WeChat can be used for sharing, and sends
 * gifts, invites and link shares to QQ or WeChat friends. The static methods read the account
 * record again each time they run. The share and invite methods are instance methods because they
 * start coroutines that load the icon image before calling the Apollo send method. Awake stores
 * the component in the static instance so code without a reference can reach them, and QQ sends
 * need the icon as a file on disk while WeChat sends take its bytes.
 */
using System;
using UnityEngine;
using System.Collections;
using Apollo;

/// <summary>
/// Holds the account fields that GetApolloLoginInfo copies out of the account record. Every string
/// starts empty rather than null, and AccountType and ClientType start at 2 and 64, so a failed
/// lookup still returns this default shape.
/// </summary>
public class LoginInfo
{
    public string OpenId;
    public string OpenKey;
    public int AccountType;
    public int ClientType;
    public string Pf;
    public string PfKey;
    public string PayToken;
    public string accessToken;

    public LoginInfo()
    {
        OpenId = string.Empty;
        OpenKey = string.Empty;
        Pf = string.Empty;
        PfKey = string.Empty;
        PayToken = string.Empty;
        accessToken = string.Empty;
        // 2 is also the value GetApolloLoginInfo assigns for a QQ login, so an unread or
        // unrecognised record looks like a QQ account to GetSharePlat.
        AccountType = 2;
        ClientType = 64;
    }
}

public class ApolloCommon : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Location of the icon copy under the persistent data folder that SendToQQ writes and then
    /// passes to the QQ send call; it is reassigned on each SendToQQ run.
    /// </summary>
    private static string path = string.Empty;    
    /// <summary>
    /// Stays null until an ApolloCommon component has run Awake; a later Awake replaces it.
    /// </summary>
    public static ApolloCommon instance = null;
    /// <summary>
    /// Invite's result-logging handler, built on first use and then reused, so each Invite call
    /// attaches this same delegate to the service's share event.
    /// </summary>
    private static OnApolloShareEvenHandle _OnSendToQQGameFriendHandler;
    /// <summary>
    /// NoticeGivenDonner's result-logging handler, built on first use and reused by later calls in
    /// the same way.
    /// </summary>
    private static OnApolloShareEvenHandle _onNoticePresent;
   
    #region 回调 方法


    /// <summary>
    /// 回调 方法
    /// </summary>
    void Awake()
    {
        instance = this;
        
    }

    /// <summary>
    /// Reads the current account record and maps it to a LoginInfo. For QQ, OpenKey comes from the
    /// access token and PayToken from the pay token; for WeChat (including QR login) and guest,
    /// both come from the access token. AccountType becomes 2, 1 or 3 for QQ, WeChat and guest, and
    /// a missing token is logged and leaves the empty default.
    /// </summary>
    public static LoginInfo GetApolloLoginInfo()
    {

        LoginInfo logInfo = new LoginInfo();
        try
        {
            IApolloAccountService service = IApollo.Instance.GetAccountService();

            ApolloAccountInfo info = new ApolloAccountInfo();
            ApolloResult result = service.GetRecord(ref info);

            // Both stay None for any platform other than the three handled below, and AccountType
            // then keeps its default of 2.
            ApolloTokenType tokentype = ApolloTokenType.None;
            ApolloTokenType payTokenType = ApolloTokenType.None;

            logInfo.OpenId = info.OpenId;
            logInfo.Pf = info.Pf;
            logInfo.PfKey = info.PfKey;

            if (info.Platform == ApolloPlatform.QQ)    //手机QQ登录
            {
                tokentype = ApolloTokenType.Access;
                payTokenType = ApolloTokenType.Pay;
                logInfo.AccountType = 2;
                if (info.GetToken(ApolloTokenType.Access) != null)
                {
                    logInfo.accessToken = info.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: QQAccess  is null");
                }
            }
            else if (info.Platform == ApolloPlatform.Wechat || info.Platform == ApolloPlatform.QRWechat)  //微信登录
            {
                tokentype = ApolloTokenType.Access;
                payTokenType = ApolloTokenType.Access;
                logInfo.AccountType = 1;
                if (info.GetToken(ApolloTokenType.Access) != null)
                {
                    logInfo.accessToken = info.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: WXAccess  is null");
                }
            }
            else if (info.Platform == ApolloPlatform.Guest)   //游客登录
            {
                tokentype = ApolloTokenType.Access;
                payTokenType = ApolloTokenType.Access;
                logInfo.AccountType = 3;
                if (info.GetToken(ApolloTokenType.Access) != null)
                {
                    logInfo.accessToken = info.GetToken(ApolloTokenType.Access).Value;
                }
                else
                {
                    Log.Info(" ApolloCommon loginfo.GetToken: GuestAccess  is null");
                }
            }

            // Runs for every platform, so for a QQ login OpenKey and accessToken both hold the
            // access token value.
            if (info.GetToken(tokentype) != null)
            {
                logInfo.OpenKey = info.GetToken(tokentype).Value;
            }
            else
            {
                Log.Info(" ApolloCommon loginfo.GetToken: type  is null");
            }
            if (info.GetToken(payTokenType) != null)
            {
                logInfo.PayToken = info.GetToken(payTokenType).Value;
            }
            else
            {
                Log.Info(" ApolloCommon loginfo.paytoken is null  ");
            }
        }
        catch (System.SystemException e)
        {
            // Any SystemException, such as a null service, ends the lookup here; fields copied
            // before it are kept and the rest keep their defaults.
            Log.Info(" ApolloCommon ex: " + e);
        }
        // Set after the try block so it is filled even when the lookup failed.
        logInfo.ClientType = GetClientType();

        return logInfo;
    }


    /// <summary>
    /// 获取当前设备的类型
    /// </summary>
    /// <returns>当前设备的类型</returns>
    public static int GetClientType()
    {
        // The result is 64 whatever the device, the same value LoginInfo starts with.
        int clientType = 0;
        clientType = 64;
        return clientType;
    }

    // 赠送金币  
    public static void NoticeGivenDonner(string targetOpenId)//接受方OpenId
    {
        // Sends a gift notice to the friend identified by targetOpenId. The title uses the local
        // player's nickname, so PlayerDataMgr must already hold the player for the local view
        // seat.
        Log.Info("send to qq wx  -- " + targetOpenId);
        string from = "androidqq";
        string strtitle = "来自" + PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)Module_Gameboard.VIEWSEAT.VS_SELF).nickName + "的礼物";

        IApolloSnsService curSnsService = IApollo.Instance.GetService((int)ApolloModuleId.Sns) as IApolloSnsService;
        IApolloAccountService service = IApollo.Instance.GetAccountService();

        ApolloAccountInfo info = new ApolloAccountInfo();
        ApolloResult result = service.GetRecord(ref info);

        // The jump link carries the app id, the fixed source value and the sender's OpenId as
        // query parameters.
        string gcjumpUrl = string.Format("https://gamecenter.qq.com/gcjump?appid={0}&pf=invite&from={1}&plat=qq&originuin={2}&ADTAG=gameobj.msg_heart",
                            GameDefine.QQAppId, from, info.OpenId);

        IApolloSnsService snsService = curSnsService;
        // The logging delegate is built once and kept in the static field, and it is attached
        // before the send so the share result reaches it.
        if (_onNoticePresent == null)
        {
            _onNoticePresent = delegate(ApolloShareResult shareResponseInfo)
            {
                string description = string.Format("share result:{0} \n share platform:{1} \n share description:{2} \n share extInfo:{3}",
                    shareResponseInfo.result, shareResponseInfo.platform, shareResponseInfo.drescription, shareResponseInfo.extInfo);

                Log.Info("SELLALIA Share --" + description);
            };

        }
        snsService.onShareEvent += _onNoticePresent;

        // Only QQ is tested here, so WeChat, QR WeChat and guest accounts all take the WeChat
        // game-friend branch.
        if (info.Platform == ApolloPlatform.QQ)
        {
            curSnsService.SendToQQGameFriend(0, targetOpenId, strtitle, "今天赢了不少" + GameDefine.GameCoin + "，送你一些，赶紧来拿！", gcjumpUrl, "https://cdn.example/client/push_icon.png", string.Empty, "MSG_HEART_SEND", string.Empty);
        }
        else
        {
            curSnsService.SendToWXGameFriend(targetOpenId, strtitle, "今天赢了不少" + GameDefine.GameCoin + "，送你一些，赶紧来拿！", "WX_THUMB_MEDIA_ID_PLACEHOLDER", string.Empty, "MSG_heart_send", string.Empty);
            ApolloShareResult curResult = new ApolloShareResult();
        }
    }

    #endregion

    #region 分享功能

    /// <summary>
    /// Shares a link with a title and text. type picks the target: 1 is a QQ friend session, 2 the
    /// QQ timeline scene, 3 a WeChat friend session and 4 the WeChat timeline, and any other value
    /// sends nothing. Both paths run as coroutines on this component, so it must be active.
    /// </summary>
    public void ShareCommonURL(int type, string strtitle, string strcontent, string strurl)   //分享方式 分享标题 分享 内容
    {
        Log.Info("ShareCommonURL to qq wx  -- " + "type: " + type + "  strtitle " + strtitle + " strcontent: " + strcontent + " strurl: " + strurl);
        IApolloSnsService  curSnsService = IApollo.Instance.GetService((int)ApolloModuleId.Sns) as IApolloSnsService;
        string icon = "file:///" + Application.streamingAssetsPath + "/icon.jpg";
        icon = Application.streamingAssetsPath + "/icon.jpg";
        ApolloShareScene sharescene = ApolloShareScene.TimeLine;
        if (type == 1 )//qq好友分享
        {
            sharescene = ApolloShareScene.QSession;
            
            StartCoroutine(SendToQQ(icon, curSnsService, strurl, strcontent, strtitle, sharescene));

        }
        else if (type == 2)  //空间分享
        {
            sharescene = ApolloShareScene.TimeLine;
            
            StartCoroutine(SendToQQ(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
           
        }
        else if (type == 3)  //微信好友分享
        {
            sharescene = ApolloShareScene.Session;
            
            StartCoroutine(SendToWechatWithUrl(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
            
        }
        else if (type == 4)  //微信朋友圈分享
        {
            sharescene = ApolloShareScene.TimeLine;
            StartCoroutine(SendToWechatWithUrl(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
        }       
    }
    /// <summary>
    /// Uses the same scene codes as ShareCommonURL (1 and 2 go to QQ, 3 and 4 to WeChat, others are
    /// ignored). It also reads the account record to log the platform and attaches a handler that
    /// logs the shared URL when a share result arrives.
    /// </summary>
    public void ShareURL(int strsharescene, string strtitle, string strcontent, string strurl)   //分享方式 分享标题 分享 内容
    {
        Log.Info("send to qq wx  -- " + "strsharescene: " + strsharescene + "  strtitle " + strtitle + " strcontent: " + strcontent + " strurl: " + strurl);
        IApolloSnsService curSnsService = IApollo.Instance.GetService((int)ApolloModuleId.Sns) as IApolloSnsService;
        IApolloAccountService service = IApollo.Instance.GetAccountService();

        ApolloAccountInfo LogInfo = new ApolloAccountInfo();
        ApolloResult result = service.GetRecord(ref LogInfo);
      
        string icon = "file:///" + Application.streamingAssetsPath + "/icon.jpg";
        icon = Application.streamingAssetsPath + "/icon.jpg";
        Log.Info("ShareURL icon: " + icon);
        curSnsService.onShareEvent += delegate(ApolloShareResult shareResponseInfo)
        {
            Log.Info(" ShareURL Share --" + strurl);
        };
       
        Log.Info("shareURl  LogInfo.Platform: " + LogInfo.Platform + " strsharescene: " + strsharescene);
        if (strsharescene == 1)
        {
            ApolloShareScene sharescene = ApolloShareScene.QSession;
            
            StartCoroutine(SendToQQ(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
        }
        else if (strsharescene == 2)
        {
            ApolloShareScene sharescene = ApolloShareScene.TimeLine;
            
            StartCoroutine(SendToQQ(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
           
        }
        else if (strsharescene == 3)
        {
            ApolloShareScene sharescene = ApolloShareScene.Session;
            
            StartCoroutine(SendToWechatWithUrl(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
            
        }
        else if (strsharescene == 4)
        {
            ApolloShareScene sharescene = ApolloShareScene.TimeLine;
            StartCoroutine(SendToWechatWithUrl(icon, curSnsService, strurl, strcontent, strtitle, sharescene));
            
        }       
    }

    #endregion

    /// <summary>
    /// 发送好友邀请
    /// </summary>
    /// <param name="dateInfo">发送的openid</param>
    /// <param name="des"></param>
    public void Invite(string dateInfo, string des)
    {
        // Sends a friend invitation through the platform the player logged in with. For QQ,
        // dateInfo is URL-encoded into the jump link as game data; for WeChat it is passed
        // unchanged as the message extension.
        IApolloSnsService curSnsService = IApollo.Instance.GetService((int)ApolloModuleId.Sns) as IApolloSnsService;
        string icon = Application.streamingAssetsPath + "/icon.jpg";
        string from = "androidqq";

        IApolloAccountService service = IApollo.Instance.GetAccountService();

        ApolloAccountInfo info = new ApolloAccountInfo();
        ApolloResult result = IApollo.Instance.GetAccountService().GetRecord(ref info);
        // Stops before building anything when the app for the logged-in platform is not installed
        // on the device.
        if (!service.IsPlatformInstalled(info.Platform))
        {
            return;
        }

        string gcjumpUrl = string.Format(
                            "https://gamecenter.qq.com/gcjump?appid={0}&pf=invite&from={1}&plat=qq&originuin={2}&ADTAG=gameobj.msg_invite&gamedata={3}",
                             GameDefine.QQAppId, from, info.OpenId, CGIMaker.UrlEncode(dateInfo));

        IApolloSnsService snsService = curSnsService;


        if (_OnSendToQQGameFriendHandler == null)
        { 
            _OnSendToQQGameFriendHandler = delegate(ApolloShareResult shareResponseInfo)
            {
                string description = string.Format("share result:{0} \n share platform:{1} \n share description:{2}\n",
                    shareResponseInfo.result, shareResponseInfo.platform, shareResponseInfo.drescription);

                Log.Info("SELLALIA InviteShare --" + description);

            };
        }
        // For platforms other than QQ and Wechat, such as QR WeChat or guest, the handler is
        // attached but no invite is sent.
        snsService.onShareEvent += _OnSendToQQGameFriendHandler;
        if(info.Platform == ApolloPlatform.QQ) 
        {
            Log.Info("SELLALIA InviteShare --" + gcjumpUrl);
            StartCoroutine(SendToQQ(icon, curSnsService, gcjumpUrl, des, "[邀请]腾讯围棋", ApolloShareScene.QSession));
        }
        else if(info.Platform == ApolloPlatform.Wechat)
        {
            Log.Info("SELLALIA InviteShare --" + dateInfo);
            StartCoroutine(SendToWechat(icon, curSnsService, dateInfo, des));
        }
    }

    /// <summary>
    /// Makes sure a copy of the icon exists under the persistent data folder, downloading it with
    /// WWW and writing its bytes only when the file is absent, then hands that file path to the QQ
    /// send. Once written, the file is reused on every later share.
    /// </summary>
    IEnumerator SendToQQ(string icon,  IApolloSnsService service, string url, string des, string title = "[邀请]腾讯围棋", ApolloShareScene sharescene = ApolloShareScene.QSession)
    {
        path = Application.persistentDataPath + "/icon.jpg";
        if (!System.IO.File.Exists(path))
        {
            WWW request = new WWW(icon);
            // Yielding the request suspends the coroutine until the load finishes, so the bytes
            // are complete before they are written.
            yield return request;
            System.IO.File.WriteAllBytes(path, request.bytes);
        }

        service.SendToQQ(sharescene, title, des, url, path);
        yield return null;
    }
    /// <summary>
    /// Loads the icon on every call and passes its bytes and their length to the WeChat send, with
    /// dateInfo as the message extension.
    /// </summary>
    IEnumerator SendToWechat(string icon, IApolloSnsService service, string dateInfo, string des)
    {
        WWW request = new WWW(icon);
        yield return request;
        service.SendToWeixin("[邀请]腾讯围棋", des, "MSG_INVITE", request.bytes, request.bytes.Length, dateInfo);
        yield return null;
    }
    /// <summary>
    /// Works like SendToWechat but sends a link share to the given scene, with an empty extension
    /// field.
    /// </summary>
    IEnumerator SendToWechatWithUrl(string icon, IApolloSnsService service, string url, string des, string title, ApolloShareScene sharescene)
    {
        WWW request = new WWW(icon);
        yield return request;
        service.SendToWeixinWithUrl(sharescene, title, des, url, "MSG_INVITE", request.bytes, request.bytes.Length, string.Empty);
        yield return null;
    }

   
  
    /// <summary>
    /// Returns 1 when the account is WeChat and WeChat is installed, 2 when it is QQ and QQ is
    /// installed, otherwise 0. A guest account (type 3) gives 0, while a failed record lookup
    /// leaves AccountType at 2, so the answer then depends on QQ being installed.
    /// </summary>
    public static int GetSharePlat()
    {
        LoginInfo loginInfo = GetApolloLoginInfo();
        if (loginInfo.AccountType == 1)
        {
            if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.Wechat))
            {
                return 1;
            }
            return 0;
        }
        else if (loginInfo.AccountType == 2)
        {
            if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.QQ))
            {
                return 2;
            }
            return 0;
        }
        return 0;
    }
    /// <summary>
    /// Uses GetSharePlat's WeChat code: 1 if WeChat is installed, otherwise 0.
    /// </summary>
    public static int GetWXInstalled()
    {
        if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.Wechat))
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Uses GetSharePlat's QQ code: 2 if QQ is installed, otherwise 0.
    /// </summary>
    public static int GetQQInstalled()
    {
        if (IApollo.Instance.GetAccountService().IsPlatformInstalled(ApolloPlatform.QQ))
        {
            return 2;
        }
        return 0;
    }
}
