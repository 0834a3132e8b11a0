/*
 * Drives a share panel that captures part of the screen to a PNG and hands it to the QQ or WeChat
 * SNS service of the Apollo SDK. A share button stores a type from 1 to 4 and opens a ring box.
 * When that box closes with anything but OK, the share folder is wiped and recreated, and a PNG
 * named by the current tick count is rendered from the share UI camera. A chain of Invoke delays
 * then checks that the logged-in platform's app is installed and dispatches the share to the view
 * of the current scene; in the main scene that dispatch goes through EventManager back to
 * SharCallBack, which reads the file and sends it. Other members toggle button states, switch the
 * panel between two layouts, and send a room invitation through the logged-in platform.
 */
using System.Collections;
using System.Text;
using UnityEngine;
using Apollo;
using System.IO;
using System;
using System.Collections.Generic;
using LitJson;

public class Record_Share : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one kept here.
    /// </summary>
    public static Record_Share Instance;
    /// <summary>
    /// Filled when the component is constructed; ShareOnceTure and InviteQQ read a fresh LoginInfo
    /// into a local of the same name instead of using this field.
    /// </summary>
    private LoginInfo info = ApolloCommon.GetApolloLoginInfo();

    [SerializeField]
    private string mPath;
    [SerializeField]
    private string mName;
    [SerializeField]
    private int shareType;
    public static string s_SNSSharePath = "/SNSShare/";

    public GameObject BackBtn;
    public GameObject ShareH5;

    void Awake()
    {
        Instance = this;
    }

    void OnEnable()
    {
        // Runs each time the panel is shown, so install state is read again after ShareBack hides
        // it. The two QQ buttons follow the QQ check and the two WeChat buttons the WeChat check,
        // and a button whose app is missing is hidden.
        IApolloAccountService accountService = IApollo.Instance.GetAccountService();
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        ApolloResult result = accountService.GetRecord(ref accountInfo);
        bool isQQInstall = accountService.IsPlatformInstalled(ApolloPlatform.QQ);
        bool isWeChatInaall = accountService.IsPlatformInstalled(ApolloPlatform.Wechat);
        GameObject QQ = transform.Find("ShareH5/Bg/shareQQ").gameObject;
        GameObject Qzoom = transform.Find("ShareH5/Bg/shareZoom").gameObject;
        GameObject WX = transform.Find("ShareH5/Bg/shareFriend").gameObject;
        GameObject Wfriend = transform.Find("ShareH5/Bg/shareWX").gameObject;
        QQ.SetActive(isQQInstall);
        Qzoom.SetActive(isQQInstall);
        WX.SetActive(isWeChatInaall);
        Wfriend.SetActive(isWeChatInaall);
    }

    // Use this for initialization
    void Start()
    {
        PlayerDataVO player = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0);
        // Removed again in OnDestroy; in the main scene OnDispatchevent sends this event, so a
        // share reaches Share only through this handler.
        SingletonBase<EventManager>.instance.Register(WEventType.ShareQQorWeChat, SharCallBack);
        // Ends with a slash, so OnExceCaptureByUnity can append a file name directly.
        mPath = Application.persistentDataPath + s_SNSSharePath;

        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        IApollo.Instance.GetAccountService().GetRecord(ref accountInfo);
        ApolloPlatform AccountType = (accountInfo.Platform);
    }

    void StartShareCapture(string strFilePath, Camera camera, Rect rect, string filename, int multiple, Camera camera2 = null)
    {
        // Only strFilePath and rect are taken from the arguments: both cameras come from
        // SceneManager and the scale divisor is fixed at 1.
        StartCoroutine(ShareCapture(SceneManager.Instance.ShareUICamera, rect, strFilePath, 1, SceneManager.Instance.MainCamera));
    }
    private IEnumerator ShareCapture(Camera camera, Rect rect, string filename, int multiple, Camera camera2 = null)
    {
        // ReadPixels needs a finished frame, so the coroutine waits for the end of the frame
        // before reading.
        yield return new WaitForEndOfFrame();
        float left = SharePicBGView.Instance.left.x;
        float top = SharePicBGView.Instance.left.y;
        // The crop comes from SharePicBGView, where left holds one corner and top the opposite
        // one: left (100, 200) with top (500, 900) gives a 400 by 700 region starting at (100,
        // 200).
        float width = SharePicBGView.Instance.top.x - SharePicBGView.Instance.left.x;
        float height = SharePicBGView.Instance.top.y - SharePicBGView.Instance.left.y;
        Log.Error(" ShareCapture " + "left : " + left + " top: " + top + " width: " + width + " height: " + height + "  Screen.width: " + Screen.width + " Screen.height :  " + Screen.height);

        // The render target is screen size divided by multiple; making it the active target is
        // what lets ReadPixels read from it instead of the screen.
        RenderTexture mRender = new RenderTexture(Screen.width / multiple, Screen.height / multiple, 0);
        mRender.generateMips = false;
        camera.targetTexture = mRender;
        camera.Render();
        RenderTexture.active = mRender;
        // The cast comes before the division, so a width of 401 with multiple 2 gives 200; with
        // multiple 1 the texture matches the crop exactly.
        Texture2D mTexture = new Texture2D((int)width / multiple, (int)height / multiple, TextureFormat.RGB24, false);
        mTexture.ReadPixels(new Rect(left, top, width, height), 0, 0);
        mTexture.Apply();

        // The camera and the active target are reset before the render texture is destroyed, so
        // later frames draw to the screen again.
        camera.targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(mRender);
        byte[] bytes = mTexture.EncodeToPNG();
        // WriteAllBytes overwrites any file of that name and needs the folder to exist, which
        // OnCreatePath ensures before this runs.
        File.WriteAllBytes(filename, bytes);
    }

    void OnExceCaptureByUnity()
    {
        // Ticks give a new name for each capture; AppData keeps it so SharCallBack can find the
        // file later.
        mName = DateTime.Now.Ticks + ".png";
        SingletonBase<AppData>.instance.SetSnsName(mName);
        string strPath = mPath + mName;
        BaseBox.Destroy();
        // This only starts the coroutine; the PNG is written at the end of the frame while the
        // rest of this method runs at once.
        StartShareCapture(strPath, SceneManager.Instance.ShareUICamera, new Rect(0, 0, Screen.width, Screen.height), strPath, 1, SceneManager.Instance.MainCamera);

        float initPosx = 16f;
        float initPosy = 562f;
        float pageWdth = 287f;
        float right = 456f;

        // The next step runs 1.5 s later if the folder exists and 2 s later if not;
        // OnHideGameObjectTo then checks the app and dispatches.
        if(FileManager.isDirectoryExists(mPath))
            Invoke("OnHideGameObjectTo", 1.5f);
        else
            Invoke("OnHideGameObjectTo", 2f);
    }

    void CaptureByUnity(string strPath)
    {
        // Captures the whole screen, unlike ShareCapture, which crops to the SharePicBGView
        // region.
        Application.CaptureScreenshot(strPath);
    }

    void SharCallBack(object[] data)
    {
        // data[0] is the shareType sent by OnDispatchevent; the cast throws if anything but a
        // boxed int is sent with this event.
        int iShareType = (int)data[0];
        // FileManager's share folder plus the name saved by OnExceCaptureByUnity; it has to name
        // the same folder as mPath for the capture to be found.
        string strFileName = FileManager.GetSNSShareFilePath() + SingletonBase<AppData>.instance.GetSnsName();
        Share(iShareType, strFileName);
    }
    void Share(int shareType, string strFileName)
    {
        // The target platform comes from the logged-in account, not from shareType; shareType only
        // chooses timeline (1) or session (2).
        IApolloSnsService snsService = IApollo.Instance.GetService(EServiceComponentType.EServiceComponent_SNS) as IApolloSnsService;
        IApolloAccountService accountService = IApollo.Instance.GetAccountService();
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        ApolloResult result = accountService.GetRecord(ref accountInfo);
        ApolloPlatform AccountType = (accountInfo.Platform);
        string picPath = strFileName;
        Log.Info("SELLALIA Share Data:" + picPath);
        // The whole PNG is loaded into memory; opening throws if the file does not exist yet.
        FileStream fs = new FileStream(picPath, FileMode.Open, FileAccess.Read);
        byte[] buffer = new byte[fs.Length];
        int data_length = Convert.ToInt32(fs.Length);
        fs.Read(buffer, 0, data_length);
        fs.Close();
        snsService.onShareEvent += delegate(ApolloShareResult shareResponseInfo)
        {
            Log.Info("SELLALIA Share SUCCESS");
        };
        // WeChat receives the image bytes and their length, while QQ receives the file path.
        if (AccountType == ApolloPlatform.Wechat)
        {
            if (shareType == 1)
            {
                snsService.SendToWeixinWithPhoto(ApolloShareScene.TimeLine, "apollo test", buffer, data_length, "TimeLine", "WECHAT_SNS_JUMP_APP");
            }
            else if (shareType == 2)
            {
                snsService.SendToWeixinWithPhoto(ApolloShareScene.Session, "apollo test", buffer, data_length, "Session", "WECHAT_SNS_JUMP_APP");
            }

        }
        else if (AccountType == ApolloPlatform.QQ)
        {
            if (shareType == 1)
            {
                snsService.SendToQQWithPhoto(ApolloShareScene.TimeLine, picPath);
            }
            else if (shareType == 2)
            {
                snsService.SendToQQWithPhoto(ApolloShareScene.QSession, picPath);
            }

        }
    }
    void OnDestroy()
    {
        // Matches the Register in Start so the event no longer calls into a destroyed component.
        SingletonBase<EventManager>.instance.UnRegister(WEventType.ShareQQorWeChat, SharCallBack);
    }

    void AdapterShareUI(bool state)
    {

        if (!state)//全局
        {
            // With state false, outside the main scene the picture grows to 640 by 1102, back, the
            // QQ button and Sprite are hidden and plBg is scaled to zero; state true restores 612
            // by 960 and shows them again.
            transform.Find("theShare").transform.localScale = new Vector3(1, 1, 1);
            if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/MainScene")
            {
                transform.Find("theShare").GetComponent<UITexture>().width = 640;
                transform.Find("theShare").GetComponent<UITexture>().height = 1102;
                transform.Find("back").active = false;
                transform.Find("sendQQfriend").active = false;
                transform.Find("Sprite").active = false;
                transform.Find("theShare").localPosition = new Vector3(0, -39.72f, 0);
            }
            if (transform.parent.transform.Find("plBg") != null)
            {
                transform.parent.transform.Find("plBg").transform.localScale = Vector3.zero;
            }
            // Record and main scenes are matched by Unity's loaded level name but the live scene
            // by SceneManager's prefab path, so a renamed scene has to be changed in both forms.
            if (UnityEngine.Application.loadedLevelName == "RecordScene")//对局复盘
            {
           
                transform.parent.transform.Find("studyRecord").active = false;

            }
            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")//直播
            {

            }
            if (UnityEngine.Application.loadedLevelName == "RecordScene")//对局复盘
            {
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 447.8f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -413f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -450.9f, 1f);
                transform.Find("theShare/grade").transform.localPosition = new Vector3(121.2f, -471.4f, 1f);

            }
            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")//直播
            {
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 475f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -413f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -450.9f, 1f);
                // In this layout the live-scene headers sit at y 395; the true branch puts them at
                // 340.
                transform.Find("theShare/leftInfo").transform.localPosition = new Vector3(-277f, 395f, 0f);
                transform.Find("theShare/rightInfo").transform.localPosition = new Vector3(277f, 395f, 0f);
                transform.Find("theShare/dui").transform.localPosition = new Vector3(0f, 395f, 0f);
            }
            else if (UnityEngine.Application.loadedLevelName == "MainScene")
            {
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 417f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -373.2f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -396f, 1f);
            }
        }
        else
        {
            transform.Find("theShare").transform.localScale = new Vector3(1, 1, 1);
            if (SceneManager.Instance.CurrentSceneName != "ScenePrefab/MainScene")
            {
                transform.Find("theShare").GetComponent<UITexture>().width = 612;
                transform.Find("theShare").GetComponent<UITexture>().height = 960;
                transform.Find("back").active = true;
                transform.Find("sendQQfriend").active = true;
                transform.Find("Sprite").active = true;
            }

            transform.Find("theShare").localPosition = Vector3.zero;
            if (transform.parent.transform.Find("plBg") != null)
            {
                transform.parent.transform.Find("plBg").transform.localScale = new Vector3(1, 1, 1);
            }
            if (UnityEngine.Application.loadedLevelName == "RecordScene")//对局复盘
            {

                transform.parent.transform.Find("studyRecord").active = true;
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 404.3f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -373.2f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -396f, 1f);
                transform.Find("theShare/grade").transform.localPosition = new Vector3(121.2f, -420, 1f);
                // Transform converts to false when no ParentRoot(Clone) child exists, so the
                // resize only runs when one is present.
                if (transform.Find("ParentRoot(Clone)"))
                {
                    transform.Find("ParentRoot(Clone)").transform.localPosition = new Vector3(0, 93.1f, 0);
                    transform.Find("ParentRoot(Clone)").transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
                }
            }
            else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")//直播
            {
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 417f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -373.2f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -396f, 1f);
                transform.Find("theShare/leftInfo").transform.localPosition = new Vector3(-277f, 340f, 0f);
                transform.Find("theShare/rightInfo").transform.localPosition = new Vector3(277f, 340f, 0f);
                transform.Find("theShare/dui").transform.localPosition = new Vector3(0f, 340f, 0f);
            }
            else if (UnityEngine.Application.loadedLevelName == "MainScene")
            {
                transform.Find("theShare/Title").transform.localPosition = new Vector3(0f, 417f, 0f);
                transform.Find("theShare/logo").transform.localPosition = new Vector3(-195.6f, -373.2f, 1f);
                transform.Find("theShare/Info").transform.localPosition = new Vector3(131.8f, -396f, 1f);
            }

        }
    }

    private void CaptureScreenshot2(Rect rect, string pathName)
    {
        // ReadPixels copies from whatever render target is active when this is called; rect sets
        // both the read area and the texture size.
        Texture2D screenShot = new Texture2D((int)rect.width, (int)rect.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();
        byte[] bytes = screenShot.EncodeToPNG();
        File.WriteAllBytes(pathName, bytes);
    }

    private Texture2D CaptureCamera3(Camera camera, Rect rect, string filename, int multiple)
    {
        // Renders the camera off screen at rect size divided by multiple, writes the PNG, then
        // calls AdapterShareUI(true) to restore the panel layout; the returned texture goes to the
        // caller.
        RenderTexture renderTexture = new RenderTexture((int)(rect.width / multiple),
            (int)(rect.height / multiple), 0);
        camera.targetTexture = renderTexture;
        camera.Render();
        RenderTexture.active = renderTexture;
        Texture2D screenShot = new Texture2D((int)(rect.width / multiple), (int)(rect.height / multiple), TextureFormat.RGB24, false);
        screenShot.ReadPixels(rect, 0, 0);
        screenShot.Apply();
        camera.targetTexture = null;
        RenderTexture.active = null;
        GameObject.Destroy(renderTexture);
        byte[] bytes = screenShot.EncodeToPNG();
        File.WriteAllBytes(filename, bytes);
        AdapterShareUI(true);
        return screenShot;
    }

    public void ShareBack()
    {
        NotificationManager.Instance.Remove("SharePicBG", true);
        // Deactivating means OnEnable runs again on the next show, which refreshes the button
        // visibility.
        gameObject.SetActive(false);
    }
    
    public void ShareOnce(GameObject obj, bool state)
    {
      
        // Only acts in the main scene. With no obj, both zone buttons are enabled or disabled by
        // state and get their normal icons; with obj, only that button changes and both icons
        // switch to the hui sprites.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")
        {
            // Unity's overloaded bool test also treats a destroyed GameObject as null.
            if (!obj)
            {
                transform.Find("sendWXfriend/sendWXfriend").gameObject.GetComponent<UIButton>().enabled = state;
                transform.Find("sendQQfriend/sendQQzone").gameObject.GetComponent<UIButton>().enabled = state;
                transform.Find("sendWXfriend/sendWXfriend").GetChild(0).active = true;
                transform.Find("sendWXfriend/sendWXfriend").GetChild(0).GetComponent<UISprite>().spriteName = "shareWXZone";
                transform.Find("sendQQfriend/sendQQzone").GetChild(0).active = true;
                transform.Find("sendQQfriend/sendQQzone").GetChild(0).GetComponent<UISprite>().spriteName = "shareZone";
            }
            else
            {
                obj.gameObject.GetComponent<UIButton>().enabled = state;
                transform.Find("sendWXfriend/sendWXfriend").GetChild(0).active = true;
                transform.Find("sendWXfriend/sendWXfriend").GetChild(0).GetComponent<UISprite>().spriteName = "shareWXZonehui";
                transform.Find("sendQQfriend/sendQQzone").GetChild(0).active = true;
                transform.Find("sendQQfriend/sendQQzone").GetChild(0).GetComponent<UISprite>().spriteName = "shareZonehui";
            }
        }
    }

    public void ShareQQ()
    {
        ShareAniDelay(2);
    }

    public void ShareQQZone()
    {
        ShareAniDelay(1);
    }

    public void ShareWX()
    {
        ShareAniDelay(4);
    }

    public void ShareWXZone()
    {
        ShareAniDelay(3);
    }

    public void ShareAniDelay(int type)
    {
        // OnRing and the later Invoke chain read shareType, so it must stay set until
        // OnDispatchevent runs; a second tap before then replaces it.
        MessageBox.ShowRing(gameObject, "TimerMum", 2, BaseBox.EnumBoxType.Ring, OnRing);
        shareType = type;
    }

    bool OnRing(BaseBox.EnumButtonClick result)
    {
        BaseBox.Destroy();
        // Any result other than OK starts the capture; the folder is reset first so WriteAllBytes
        // finds it, and the capture runs 0.2 s later.
        if (result != BaseBox.EnumButtonClick.OK)
        {
            OnCreatePath();
            Invoke("OnExceCaptureByUnity", 0.2f);
        }
        return true;

    }

    void OnDispatchevent()
    {
        // Record and live views receive shareType through their own dispatchers, while only the
        // main scene goes through EventManager to SharCallBack; any other scene dispatches
        // nothing.
        if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/RecordScene")//对局复盘
        {
            Record_GameView.Instance.dispatcher.Dispatch(RecordViewEvent.SNSShare, shareType);
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/LiveScene")//直播
        {
            LiveView.Instance.dispatcher.Dispatch(LiveViewEvent.SNSShare, shareType);
        }
        else if (SceneManager.Instance.CurrentSceneName == "ScenePrefab/MainScene")//棋局分享 
        {
            SingletonBase<EventManager>.instance.Send(WEventType.ShareQQorWeChat, shareType);
        }
    }

    void OnHideGameObjectTo()
    {
        OnPlatformNotInstall();
    }

    void OnPlatformNotInstall()
    {
        BaseBox.Destroy();
        IApolloAccountService accountService = IApollo.Instance.GetAccountService();
        bool isQQInstall = accountService.IsPlatformInstalled(ApolloPlatform.QQ);
        bool isWeChatInaall = accountService.IsPlatformInstalled(ApolloPlatform.Wechat);
        ApolloAccountInfo accountInfo = new ApolloAccountInfo();
        ApolloResult result = accountService.GetRecord(ref accountInfo);
        ApolloPlatform isLogType = (accountInfo.Platform);

        // A notice appears only when the app of the logged-in platform is missing; every other
        // case, including another platform, continues to OnDispatchevent after 0.5 s.
        if ((isQQInstall == false) && (isLogType == ApolloPlatform.QQ))
            MessageBox.ShowBox(gameObject.transform.parent.gameObject, "提示", "你还没有安装QQ哦！", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
        else if ((isWeChatInaall == false) && (isLogType == ApolloPlatform.Wechat))
            MessageBox.ShowBox(gameObject.transform.parent.gameObject, "提示", "你还没有安装微信哦！", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel);
        else
            Invoke("OnDispatchevent", 0.5f);
    }



    void OnCreatePath()
    {
        if (Directory.Exists(mPath))
        {
            // Recursive delete removes every earlier capture before the new one is written.
            Directory.Delete(mPath, true);
        }
        if (!Directory.Exists(mPath))
        {
            Directory.CreateDirectory(mPath);
        }
    }


    public void ShareOnceTure()
    {
        LoginInfo info = ApolloCommon.GetApolloLoginInfo();
        // AccountType 1 is checked against GetWXInstalled() == 1 and 2 against GetQQInstalled() ==
        // 2; only a match re-enables both zone buttons through ShareOnce(null, true).
        if (info.AccountType == 1)//wx
        {
            if (ApolloCommon.GetWXInstalled() == 1)
            {
                ShareOnce(null, true);
            }
        }
        else
        {
            if (info.AccountType == 2)//qq
            {
                if (ApolloCommon.GetQQInstalled() == 2)
                {
                    ShareOnce(null, true);
                }
            }
        }
  
    }
    /// <summary>
    /// 邀请QQ好友
    /// </summary>

    public void InviteQQ()
    {
        string blackJoinID = string.Empty;
        string whiteJoinID = string.Empty;
        LoginInfo info = ApolloCommon.GetApolloLoginInfo();
        // Every pass reads entries 0 and 1 and builds the same strings, so a non-empty list needs
        // at least two entries; with an empty list both IDs stay empty.
        for (int i = 0; i < SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo.Count; i++)
        {
            // A join ID joins dwUin, iAccount and iPlayerColor and adds ClientType only for the
            // logged-in player: uin 123, account 1, color 2 and client type 3 give 123123 for
            // oneself and 12312 for the other player.
            blackJoinID = SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[0].dwUin.ToString() + SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[0].iAccount.ToString()
                  + SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[0].iPlayerColor.ToString() + (SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[0].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin() ? string.Empty : info.ClientType.ToString());
            whiteJoinID = SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[1].dwUin.ToString() + SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[1].iAccount.ToString()
                  + SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[1].iPlayerColor.ToString() + (SingletonBase<AppData>.instance.GetChessbookInfo().m_chessboolPlayerInfo[1].dwUin != PlayerLoginDataMgr.GetInstance().GetLoginDataUin() ? string.Empty : info.ClientType.ToString());
        }
        // The game type travels as the UTF-8 bytes of its ToString text.
        string cgi = CGIMaker.GetInviteCgiMake((int)Record_chessboard.m_BoardSize, Record_GameView.chessID,
            (uint)ChessGameLoginType.ChessGame_LoginType_INVITE_SHARE,
            blackJoinID,
            whiteJoinID,
           Encoding.UTF8.GetBytes(SingletonBase<AppData>.instance.GetChessGameType().ToString()));

        // AccountType 1 invites through WeChat and 2 through QQ; any other value shows nothing.
        if (info.AccountType == 1)
        {
            #region
            MessageBox.ShowBox(gameObject, "提示", "进入微信，邀请微信好友一起玩！", new BaseBox.onBoxResultDele(delegate(BaseBox.EnumButtonClick result)
            {
                if (result == BaseBox.EnumButtonClick.OK)
                {
                    // The install check runs only after OK is pressed, so a missing app shows a
                    // global notice instead of inviting.
                    if (Apollo.IApollo.Instance.GetAccountService().IsPlatformInstalled(Apollo.ApolloPlatform.Wechat))
                        ApolloCommon.instance.Invite(cgi, "Hi，我在星河棋院开了对局室，等你来战！");
                    else
                        GlobalBox.OnShowGameUI("您还没有安装微信哦!", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
                }
                return true;
            }), BaseBox.EnumBoxType.OKCancel);
            #endregion
        }
        else if (info.AccountType == 2)
        {
            #region
            MessageBox.ShowBox(gameObject, "提示", "进入QQ，邀请QQ好友一起玩！", new BaseBox.onBoxResultDele(delegate(BaseBox.EnumButtonClick result)
            {
                if (result == BaseBox.EnumButtonClick.OK)
                {
                    if (Apollo.IApollo.Instance.GetAccountService().IsPlatformInstalled(Apollo.ApolloPlatform.QQ))
                        ApolloCommon.instance.Invite(cgi, "Hi，我在星河棋院开了对局室，等你来战！");
                    else
                        GlobalBox.OnShowGameUI("您还没有安装QQ哦!", null, GlobalBox.EnumBoxType.OK, "[3b5851]");
                }
                return true;
            }), BaseBox.EnumBoxType.OKCancel);
            #endregion
        }

    }
}
