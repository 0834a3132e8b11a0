/*
 * Runs the login screen. It shows the login buttons for the current platform and starts each login
 * by dispatching an event through the inherited dispatcher. It also reacts to the success, failure
 * and progress callbacks it receives. Init must run before the button, progress-bar and
 * saved-login helpers, because it finds those objects and loads the saved name/password pairs.
 * Start preloads scene prefabs and may log in automatically from a saved uin or from the static
 * GuestAutoLogin flag. Each frame, Update moves the progress bar and asks for the network type
 * every fifth frame. Once the update info, the config download and two login steps have all
 * finished, it sends a registered user on or opens the register view.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Runtime.InteropServices;
using Apollo;
/// <summary>
/// Scene view for login. The static Instance, set in Awake, lets other code reach the live view,
/// and LogOut itself calls OnSetLoginUinState through it.
/// </summary>
public class LoginView : EventViewSceneBase {
    /// <summary>
    /// One saved account, filled by InitLoginDate from one line of the login file and matched by
    /// userName in SetUser.
    /// </summary>
    private struct LoginDate
    {
        public string userName;
        public string password;
    };
     
    /// <summary>
    /// File name joined to Application.persistentDataPath with a "/" in InitLoginDate, so it sits
    /// in the app's writable data folder.
    /// </summary>
    private const string LOGIN_PATH = "LoginData.txt";

    public static LoginView Instance;
    private GameObject m_EditorLogin;
    private GameObject m_loginBtns;
    private GameObject progressBar;
    int installedState = 0;
    private Transform m_transform;
    private int loading;
    private int www;
    private bool LodingLoad = false;
    private bool TSDKFailed = false;
    public XmlSetting setXml;
    /// <summary>
    /// Saved accounts in file order. Init replaces the list and refills it, so calling Init again
    /// (as OnTSDKTimeOutBox does) does not duplicate entries.
    /// </summary>
    List<LoginDate> m_loginList;
    private GameObject bn_ios = null;
    private GameObject bn_android = null;
    public GameObject SplashRoot = null;
    private GameObject agreeButton;
    private bool OnLoginWXAndQQ;
    /// <summary>
    /// Latch for the main-scene check in OnLoadingEvent. OnLoginLoding(65) clears it, and the check
    /// sets it again, so the hand-off runs once per loading cycle.
    /// </summary>
    private bool loadedMainScene;
    private bool IsBoxState;

    /// <summary>
    /// Same prefab path that LogOut passes to SceneManager.CreatScene to rebuild this screen.
    /// </summary>
    override public string SceneName {
        get { return "ScenePrefab/LoginScene"; }
    }

    override public void OnEscapeKeyBack() {
        Application.Quit();
    }

	/// <summary>
	/// One-shot auto-login request read by Start: 1 runs LoginWXClick and 2 runs LoginQQ. Start
	/// resets it to 0 after acting, and LogOut also sets it to 0, so a stale value does not trigger
	/// a second login.
	/// </summary>
	public static int GuestAutoLogin = 0;
    void Awake()
    {
        // Instance always points at the most recently awakened LoginView, because each new scene
        // overwrites it.
        Instance = this;
        setXml = XmlSetting.GetInstance();
    }

    /// <summary>
    /// Builds a net-type query with cmdId 910 and hands it to the native side. The struct is copied
    /// into freshly allocated unmanaged memory (fDeleteOld is false because that memory holds
    /// nothing yet), and the memory is freed as soon as OnTSDKMessage returns.
    /// </summary>
    private void checkNetType()
    {
        RenviNor.U2TQueryNetType notImp;
        notImp = default(RenviNor.U2TQueryNetType);
        notImp.cmdId = 910;
        int size = System.Runtime.InteropServices.Marshal.SizeOf(notImp);
        IntPtr notImpPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        System.Runtime.InteropServices.Marshal.StructureToPtr(notImp, notImpPtr, false);
        int errorCode = TSDKService.OnTSDKMessage(size, notImpPtr);
        Log.Info("LoginView QueryNetType");
        System.Runtime.InteropServices.Marshal.FreeHGlobal(notImpPtr);
    }
    /// <summary>
    /// Order matters here. The init event goes out first and the logout flag is cleared. The
    /// version request and the big-screen layout are deferred by Invoke (0.3 s and 0.2 s), and
    /// scene prefabs start preloading last.
    /// </summary>
    void Start()
    {
        this.dispatcher.Dispatch(LoginViewEvent.OnInitMSDK);
		AppData.instance.SetLogout(false);
        Invoke("OnGetVersion", 0.3f);

        // A pending login state is consumed once. It is cleared before OnLoginUinState runs, so a
        // later Start does not repeat the auto-login.
        if (AppData.instance.GetLoginState()) {
            AppData.instance.SetLoginState(false);
            OnLoginUinState(setXml.LoginUin);
        }
        // Deferred by 0.2 s, so the bn_ios and bn_android references set in Init exist before
        // their anchors are changed.
        Invoke("bigScreenAnchr",0.2f);

        if (GameObject.Find("SoundManager"))
        {
            DestroyImmediate(GameObject.Find("SoundManager").gameObject);
        }

        // Example: a value of 2 calls LoginQQ once and then drops back to 0. Any value other than
        // 1 or 2 is ignored.
        if (GuestAutoLogin == 1)
        {
            LoginWXClick();
            GuestAutoLogin = 0;
        }
        else if (GuestAutoLogin == 2)
        {
            LoginQQ();
            GuestAutoLogin = 0;
        }

        // Adds an ApolloCommon component only when none exists in the scene, attaching it to the
        // object named "New Game Object".
        if (FindObjectOfType<ApolloCommon>() == null)
        {
            GameObject _babe = GameObject.Find("New Game Object");
            _babe.AddComponent<ApolloCommon>();
        }

        GameView.GameIsBegin = false;
        AppData.instance.SetCheckRegisterInfoFlag(false);
        LoadGameScenes();
    }
    void agreeClick(GameObject button)
    {
        // Fetches the common service from Apollo and asks it to open a fixed agreement page.
        var service = Apollo.IApollo.Instance.GetService(ApolloServiceEnum.COMMON) as Apollo.IApolloCommonService;
        service.OpenUrl("http://game.example/contract.shtml");
    }
    /// <summary>
    /// On big screens, repositions the buttons by anchor offset. The two Android buttons sit at
    /// ±0.26. The three iOS buttons sit at 0.17, 0 and -0.17, an even spacing of 0.17 around the
    /// centre. All of them sit at a vertical offset of 0.07.
    /// </summary>
    void bigScreenAnchr()
    {
        if (AppData.instance.GetBigScreen())
        {
            bn_android.transform.Find("Bn_QQ_a").GetComponent<UIAnchor>().relativeOffset = new Vector2(-0.26f, 0.07f);
            bn_android.transform.Find("Bn_weixin_a").GetComponent<UIAnchor>().relativeOffset = new Vector2(0.26f, 0.07f);
            bn_ios.transform.Find("Bn_guest").GetComponent<UIAnchor>().relativeOffset = new Vector2(0.17f, 0.07f);
            bn_ios.transform.Find("Bn_weixin").GetComponent<UIAnchor>().relativeOffset = new Vector2(0f, 0.07f);
            bn_ios.transform.Find("Bn_QQ").GetComponent<UIAnchor>().relativeOffset = new Vector2(-0.17f, 0.07f);
        }
    }
    void OnGetVersion()
    {
        this.dispatcher.Dispatch(LoginViewEvent.GetVersionReqViewEvent);
    }

    /// <summary>
    /// Caches the transform and UI objects that the other methods use, and reloads the saved
    /// accounts. It hides the progress bar and shows exactly one button group.
    /// </summary>
    public void Init()
    {
        m_transform = transform;
        m_loginList = new List<LoginDate>();
        InitLoginDate();
        m_loginBtns = GameObject.Find("Login_btn");
        m_EditorLogin = GameObject.Find("Editor_Login");
        progressBar = m_transform.FindChild("sprBG/bottomBG/Progress Bar").gameObject;
        progressBar.SetActive(false);
        bn_ios = m_transform.FindChild("sprBG/bottomBG/bn_ios").gameObject;
        bn_android = m_transform.FindChild("sprBG/bottomBG/bn_android").gameObject;
        {
            // Android shows bn_android. iPhone and every other platform, including the editor,
            // show bn_ios.
            if (Application.platform == RuntimePlatform.Android)
            {
                bn_ios.SetActive(false);
                bn_android.SetActive(true);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                bn_android.SetActive(false);
                bn_ios.SetActive(true);
            }
            else
            {
                bn_android.SetActive(false);
                bn_ios.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Resumes a saved login. It does nothing if GetLogState is already true. For uin 1 or 2 it
    /// swaps the buttons for the progress bar, then calls LoginWX for 1 or LoginQQ for 2. Any other
    /// value, such as the 0 stored by LogOut, leaves the screen as it is.
    /// </summary>
    void OnLoginUinState(int uinState)
    {
        if (AppData.instance.GetLogState())
            return;
        // uin 1 calls LoginWX directly, skipping the installed-platform check that LoginWXClick
        // makes.
        if (uinState == 1 || uinState == 2)
        {
            OnLoginLodingStateSuccess(0);
            if (uinState == 1)
                LoginWX();
            else if (uinState == 2)
                LoginQQ();
        }

    }
    /// <summary>
    /// Mirrors Init's platform switch, but by child index under sprBG/bottomBG instead of by name.
    /// Reordering those children changes which group appears.
    /// </summary>
    void OnLoginLogdingState()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            base.transform.Find("sprBG/bottomBG").GetChild(0).gameObject.SetActive(false);
            base.transform.Find("sprBG/bottomBG").GetChild(1).gameObject.SetActive(true);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            base.transform.Find("sprBG/bottomBG").GetChild(1).gameObject.SetActive(false);
            base.transform.Find("sprBG/bottomBG").GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            base.transform.Find("sprBG/bottomBG").GetChild(1).gameObject.SetActive(false);
            base.transform.Find("sprBG/bottomBG").GetChild(0).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Saves the login uin through XmlSetting. 0 means that no automatic login is resumed on the
    /// next Start.
    /// </summary>
    public void OnSetLoginUinState(int state)
    {
        setXml.SetLoginUin(state, true);
    }

    /// <summary>
    /// Remembers which path started the current login, so OnLogOuts can retry it: 1 means LoginWX,
    /// 2 means LoginQQ and 3 means guest.
    /// </summary>
    private int onLoginWXQQAndGuest = 0;//0为微信或者qq登录失败
    /// <summary>
    /// Records path 1 and sets OnLoginWXAndQQ, which later selects the wording of the cancel
    /// message in OnLoginMSDKFailed.
    /// </summary>
    public void LoginWX()
    {
        onLoginWXQQAndGuest = 1;
        this.dispatcher.Dispatch(LoginViewEvent.ClickLoginWX);
        OnLoginWXAndQQ = true;
    }

    /// <summary>
    /// Both branches end in LoginWX. When the Wechat platform is not installed, the call goes
    /// through twoDemotion with OK, which calls LoginWX.
    /// </summary>
    public void LoginWXClick()
    {
        Apollo.IApolloAccountService service = Apollo.IApollo.Instance.GetAccountService();
        bool isWechatInstalled = service.IsPlatformInstalled(Apollo.ApolloPlatform.Wechat);
        Log.Info("isWechatInstalled" + isWechatInstalled);
        if (!isWechatInstalled)
        {
            twoDemotion(BaseBox.EnumButtonClick.OK);
            return;
        }
        else
        {
            LoginWX();
        }
    }

    /// <summary>
    /// Records path 2 and clears OnLoginWXAndQQ, so a later cancel shows the second message
    /// variant.
    /// </summary>
    public void LoginQQ()
    {
        this.dispatcher.Dispatch(LoginViewEvent.ClickLoginQQ);
        OnLoginWXAndQQ = false;
        onLoginWXQQAndGuest = 2;

    }
    /// <summary>
    /// Only iPhone goes through the guest dispatch. Every other platform, Android and the editor
    /// included, falls back to OnPCLogin with stored PlayerPrefs credentials.
    /// </summary>
    public void LoginGuest()//游客登录
    {
        onLoginWXQQAndGuest = 3;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Without IsBoxState the guest login is dispatched at once. Otherwise a choice panel
            // is built first.
            if (!IsBoxState)
            {
                IOSVisitorLogin();
            }
            else
            {
                // The panel root is named "VisitorPannel" because DesVisitorTip finds it by that
                // name to destroy it.
                GameObject VisitorPannel = new GameObject();
                VisitorPannel.name = "VisitorPannel";
                VisitorPannel.transform.localScale = new Vector3(0.0018f, 0.0018f, 0.0018f);
                GameObject VisitorTip = (GameObject)Resources.Load("Prefabs/VisitorTip");
                GameObject PannelBox = NGUITools.AddChild(VisitorPannel.transform.gameObject, VisitorTip);
                // Each action button gets its login callback added before DesVisitorTip, so the
                // chosen login starts and then the panel is destroyed. The close button only
                // destroys the panel.
                EventDelegate.Add(PannelBox.transform.Find("aginBtn").GetComponent<UIButton>().onClick, new EventDelegate.Callback(IOSVisitorLogin));
                //按钮响应事件：qq/微信登录
                EventDelegate.Add(PannelBox.transform.Find("recommendLoginBg/WX").GetComponent<UIButton>().onClick, new EventDelegate.Callback(LoginWXClick));
                EventDelegate.Add(PannelBox.transform.Find("recommendLoginBg/QQ").GetComponent<UIButton>().onClick, new EventDelegate.Callback(LoginQQ));
                //按钮响应事件：点击其他区域收回弹窗
                EventDelegate.Add(PannelBox.transform.Find("aginBtn").GetComponent<UIButton>().onClick, new EventDelegate.Callback(DesVisitorTip));
                EventDelegate.Add(PannelBox.transform.Find("recommendLoginBg/WX").GetComponent<UIButton>().onClick, new EventDelegate.Callback(DesVisitorTip));
                EventDelegate.Add(PannelBox.transform.Find("recommendLoginBg/QQ").GetComponent<UIButton>().onClick, new EventDelegate.Callback(DesVisitorTip));
                EventDelegate.Add(PannelBox.transform.Find("close").GetComponent<UIButton>().onClick, new EventDelegate.Callback(DesVisitorTip));
            }
        }
        else
        {
            // The path is still recorded as 3, so a retry from OnLogOuts calls IOSVisitorLogin
            // rather than OnPCLogin.
            OnPCLogin();
        }
    }
    /// <summary>
    /// Also the retry target of OnLogOuts when path 3 was recorded.
    /// </summary>
    private void IOSVisitorLogin()
    {
        this.dispatcher.Dispatch(LoginViewEvent.ClickLoginGuest);
    }
    /// <summary>
    /// Full return to the login screen. It clears app state, sends the two exit messages to the
    /// native side, signs out of the account service and stores uin 0. It then clears per-user
    /// lists, leaves both servers, rebuilds the login scene and clears UI and resources.
    /// </summary>
    public void LogOut()
    {
        AppData.instance.Reset();
        OnTSSExit();
        OnUserExitEvent();
        RankManager.instance.Reset();
        Apollo.ApolloAccountService.Instance.Logout();
        // Storing 0 stops OnLoginUinState from logging in again automatically when the rebuilt
        // scene starts.
        Instance.OnSetLoginUinState(0);
        AppData.instance.SetLoginState(false);

        MyGuessListDataManager.instance.CurrentGuessList.Clear();
        MyGuessListDataManager.instance.HistoryGuessList.Clear();
        NetworkManager.Instance.ExitPCChatServer(false);
        NetworkManager.Instance.ExitTransitServer(false);
        SceneManager.Instance.CreatScene("ScenePrefab/LoginScene");
        Log.Info(" LoginView LogOut!");
        UIManager.instance.Clear();
        ResourceManager.instance.Clear();
        GuestAutoLogin = 0;
		FriendData.instance.isDelorAddFriend = true;
        BroadChatManager.instance.GetBroadChatInfo().Reset();
    }
    /// <summary>
    /// Does the same state reset and native exit messages as LogOut, then quits the application
    /// instead of rebuilding the scene.
    /// </summary>
    public void Exit()
    {
        AppData.instance.Reset();
        OnTSSExit();
        OnUserExitEvent();
        Application.Quit();
    }
    /// <summary>
    /// Sends a common message with cmdId 3, using the same marshal-call-free pattern as
    /// checkNetType.
    /// </summary>
    private void OnUserExitEvent()
    {
        RenviNor.U2TMsgCommon notImp;
        // Only cmdId is assigned here. A C# struct local must be fully assigned before it is
        // passed on, so this compiles only if cmdId is the struct's only field.
        notImp.cmdId = 3;
        int size = System.Runtime.InteropServices.Marshal.SizeOf(notImp);
        IntPtr notImpPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        System.Runtime.InteropServices.Marshal.StructureToPtr(notImp, notImpPtr, false);
        int errorCode = TSDKService.OnTSDKMessage(size, notImpPtr);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(notImpPtr);
    }
    /// <summary>
    /// Sends cmdId 330 with operation type 2 and a 1024-byte buffer whose first byte holds the
    /// ASCII character "0", while tssDataLen stays 0.
    /// </summary>
    private void OnTSSExit()//安全SDK断开
    {
        Log.Info("HallUIControl.OnTSSExit");
        RenviNor.U2TMsgSendSafeSDK notImp;
        notImp.cmdId = 330;
        notImp.iOperationType = 2;
        notImp.tssDataLen = 0;
        notImp.szTssDataBuffer = new byte[1024];
        byte[] reportRetCode = System.Text.Encoding.ASCII.GetBytes("0");
        System.Buffer.BlockCopy(reportRetCode, 0, notImp.szTssDataBuffer, 0, reportRetCode.Length);
        Log.Info("TSDKServer.DoSendDataToSvr length:" + 0);
        int size = System.Runtime.InteropServices.Marshal.SizeOf(notImp);
        IntPtr notImpPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
        System.Runtime.InteropServices.Marshal.StructureToPtr(notImp, notImpPtr, false);
        int errorCode = TSDKService.OnTSDKMessage(size, notImpPtr);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(notImpPtr);
    }

    /// <summary>
    /// Finds the panel by the name set in LoginGuest and destroys it immediately, in the same
    /// frame.
    /// </summary>
    private void DesVisitorTip()
    {
        if (GameObject.Find("VisitorPannel").gameObject != null)
        {
            DestroyImmediate(GameObject.Find("VisitorPannel").gameObject);
        }
    }

    /// <summary>
    /// Reads the Username/Input field of the editor login panel. It returns the empty string when
    /// the panel, the Username child or the UIInput component is missing.
    /// </summary>
    public string GetUserName()
    {
        if (m_EditorLogin != null)
        {
            Transform user = m_EditorLogin.transform.Find("Username");
            if (user != null)
            {
                Transform input = user.Find("Input");
                if (input == null)
                    return null;
                UIInput uiInput = input.GetComponent<UIInput>();
                if (uiInput != null)
                    return uiInput.value;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Counterpart of GetUserName for the Password/Input field. It returns the empty string
    /// whenever any step of the lookup fails.
    /// </summary>
    public string GetPassWord()
    {
        if (m_EditorLogin == null)
            return string.Empty;
        Transform user = m_EditorLogin.transform.FindChild("Password");
        if (user != null)
        {
            Transform input = user.Find("Input");
            if (input == null)
                return string.Empty;
            UIInput uiInput = input.GetComponent<UIInput>();
            if (uiInput != null)
                return uiInput.value;
        }
        return string.Empty;
    }

    /// <summary>
    /// Rebuilds the popup from scratch on each call: one empty entry first, then each saved user
    /// name in file order. Duplicate names appear more than once.
    /// </summary>
    public void ShowMenuList()
    {
        if (m_EditorLogin == null)
            return;
        Transform trans = m_EditorLogin.transform.Find("UserList");
        if (trans == null)
            return;
        Transform popup = trans.Find("Popup List");
        if (popup == null)
            return;
        UIPopupList popupList = popup.GetComponent<UIPopupList>();
        popupList.Clear();
        // The leading empty item gives the list a blank choice ahead of the saved names.
        popupList.AddItem(string.Empty);
        for (int i = 0; i < m_loginList.Count; i++)
            popupList.AddItem(m_loginList[i].userName);
        popupList.Show();
    }

    /// <summary>
    /// Fills both fields from the saved account whose name matches the popup's current value, then
    /// refreshes the list. If nothing is selected or no name matches, it does nothing.
    /// </summary>
    public void SetUser()
    {
        if (UIPopupList.current != null)
        {
            // For a localized popup, the displayed value is translated through Localization before
            // matching, so the comparison uses the translated text.
            string userName = UIPopupList.current.isLocalized ? Localization.Get(UIPopupList.current.value) : UIPopupList.current.value;
            for (int i = 0; i < m_loginList.Count; i++)
            {
                // The first match wins, so with duplicate names the earliest line of the file
                // supplies the password.
                if (userName == m_loginList[i].userName)
                {
                    this.SetUserName(m_loginList[i].userName);
                    this.SetPassWord(m_loginList[i].password);
                    this.ShowMenuList();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Builds login data from PlayerPrefs keys "uin" and "pwd", each with a default, and dispatches
    /// it as ClickCtLogin.
    /// </summary>
    public void OnPCLogin()
    {
        string userName = PlayerPrefs.GetString("uin", "100000001");
        string password = PlayerPrefs.GetString("pwd", "PASSWORD_PLACEHOLDER");
        CtLoginData loginData;
        // Each string gets a trailing "\0" character appended before dispatch.
        loginData.uin = userName + "\0";
        loginData.pwd = password + "\0";
        this.dispatcher.Dispatch(LoginViewEvent.ClickCtLogin, loginData);
    }

    /// <summary>
    /// Reads the login file line by line into m_loginList. If the file cannot be opened, the
    /// exception is swallowed and the list stays empty.
    /// </summary>
    private void InitLoginDate()
    {
        StreamReader sr;
        try
        {
            sr = File.OpenText(Application.persistentDataPath + "/" + LOGIN_PATH);
        }
        catch
        {
            return;
        }

        string line;
        while ((line = sr.ReadLine()) != null)
        {
            // Removes the first two whitespace-ended tokens. Example: "user: alice,password:
            // secret" first matches "user: " and then "alice,password: ", leaving "secret" as the
            // password.
            string password = Regex.Replace(line, @"\S*\s\S*\s", string.Empty);
            // Drops everything from ",password" onward. In the same example this leaves "user:
            // alice".
            string tmp = Regex.Replace(line, @",password.*", string.Empty);
            // Removes each whitespace-ended token. "user: alice" loses "user: ", so the name
            // becomes "alice".
            string name = Regex.Replace(tmp, @"\S*\s", string.Empty);
            LoginDate data;
            data.userName = name;
            data.password = password;
            m_loginList.Add(data);
        }
    }
    /// <summary>
    /// Writes a name into Username/Input and silently returns if any part of the path is missing.
    /// </summary>
    private void SetUserName(string name)
    {
        if (m_EditorLogin == null)
            return;
        Transform user = m_EditorLogin.transform.Find("Username");
        if (user == null)
            return;
        Transform input = user.Find("Input");
        if (input == null)
            return;
        UIInput uiInput = input.GetComponent<UIInput>();
        if (uiInput != null)
            uiInput.value = name;
    }

    private void SetPassWord(string password)
    {
        if (m_EditorLogin == null)
            return;
        Transform user = m_EditorLogin.transform.FindChild("Password");
        if (user == null)
            return;
        Transform input = user.Find("Input");
        if (input == null)
            return;
        UIInput uiInput = input.GetComponent<UIInput>();
        if (uiInput != null)
            uiInput.value = password;
    }

    /// <summary>
    /// Clears the saved uin before showing the box, so a restart after this prompt does not log in
    /// automatically again.
    /// </summary>
    void OnPromptBox(string promptLabel)
    {
        OnSetLoginUinState(0);
        MessageBox.ShowBox(gameObject, "提示", promptLabel, OnMSDKTimeOutBox, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 5, false);
    }
    /// <summary>
    /// Callback for prompts from OnPromptBox. OK runs LogOut, which rebuilds the login scene.
    /// Returning true is the value the box receives in every case.
    /// </summary>
    bool OnMSDKTimeOutBox(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            LogOut();
        }
        return true;
    }

    /// <summary>
    /// When IOSreviewInvisible is true, hides Bn_weixin and moves the two remaining iOS buttons out
    /// to ±0.27 horizontal, 0.1 vertical.
    /// </summary>
    public void OnLoginInstalledFailed(IEvent evt)
    {
        Log.Info("AppData.instance.IOSreviewInvisible: " + AppData.instance.IOSreviewInvisible);
        if (AppData.instance.IOSreviewInvisible == true)
        {
            bn_ios.transform.Find("Bn_weixin").gameObject.SetActive(false);
            bn_ios.transform.Find("Bn_guest").GetComponent<UIAnchor>().relativeOffset = new Vector2(0.27f,0.1f);
            bn_ios.transform.Find("Bn_QQ").GetComponent<UIAnchor>().relativeOffset = new Vector2(-0.27f,0.1f);
        }
    }

    /// <summary>
    /// Handles login failures. App state is reset first in every case. A type not listed here gets
    /// only that reset, with no message.
    /// </summary>
    public void OnLoginMSDKFailed(LoginFailed failedType)
    {
        AppData.instance.Reset();
        if (failedType == LoginFailed.LoginMSDKTimeOut)
        {
            OnPromptBox("登录超时，请重试。");
        }
        else if (failedType == LoginFailed.LoginMSDKCanceled)
        {
            // Cancel and UserDenied show the same text. The variant is chosen by OnLoginWXAndQQ,
            // which records whether LoginWX or LoginQQ ran last.
            if (OnLoginWXAndQQ)
                OnPromptBox("您取消了微信授权，\n授权后才能登录体验哦。");
            else
                OnPromptBox("您取消了QQ授权，\n授权后才能登录体验哦。");
            Log.Info("OnTSDKMessageCallBackFunc_Called::failedType   LoginFailed.LoginMSDKCanceled is : + QQ");
        }
        else if (failedType == LoginFailed.UserDenied)
        {
            if (OnLoginWXAndQQ)
                OnPromptBox("您取消了微信授权，\n授权后才能登录体验哦。");
            else
                OnPromptBox("您取消了QQ授权，\n授权后才能登录体验哦。");
            Log.Info("OnTSDKMessageCallBackFunc_Called::failedType   LoginFailed.UserDenied is : + 微信");
        }
        else if (failedType == LoginFailed.PlatformNotInstall)
        {
            // This passes OK straight to twoDemotion, so a platform-not-installed failure starts
            // LoginWX again without asking the user.
            twoDemotion(BaseBox.EnumButtonClick.OK);
        }
        else if (failedType == LoginFailed.LoginMSDKFailed)
        {
            // A null callback, so closing this box triggers no follow-up action.
            MessageBox.ShowBox(gameObject, "提示", "登录失败，请重试。", null, BaseBox.EnumBoxType.OK, 0, BaseBox.OnLabelChooseState.TextLabel, 1, false);
        }
    }

    /// <summary>
    /// Box callback that restarts LoginWX only for OK. Other buttons just close the box.
    /// </summary>
    bool twoDemotion(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            LoginWX();
        }
        return true;
    }

    /// <summary>
    /// Retry callback. For OK it repeats the login recorded in onLoginWXQQAndGuest: 1 for LoginWX,
    /// 2 for LoginQQ, 3 for IOSVisitorLogin. Any other value does nothing.
    /// </summary>
    bool OnLogOuts(BaseBox.EnumButtonClick result)//微信/QQ登录失败重试
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            if (onLoginWXQQAndGuest == 1)
            {
                LoginWX();
            }
            else if (onLoginWXQQAndGuest == 2)
            {
                LoginQQ();
            }
            else if (onLoginWXQQAndGuest == 3)//游客登录失败
            {
                IOSVisitorLogin();
            }
        }
        return true;
    }
    /// <summary>
    /// Failures after the account step. The two stage failures sign out and offer a retry through
    /// OnLogOuts. The timeout also clears the saved uin and offers a reinit through
    /// OnTSDKTimeOutBox.
    /// </summary>
    public void OnLoginTSDKFailed(LoginFailed failedType)
    {
        AppData.instance.Reset();
        if (failedType == LoginFailed.LoginTSDKFailedInStageAuth)
        {
            Apollo.ApolloAccountService.Instance.Logout();
            BaseBox.onBoxResultDele onResultDel = new BaseBox.onBoxResultDele(OnLogOuts);
            MessageBox.ShowBox(gameObject, "提示", "授权失败，请重新登录。", onResultDel);
        }
        else if (failedType == LoginFailed.LoginTSDKFailedInStageLotus)
        {
            Apollo.ApolloAccountService.Instance.Logout();
            BaseBox.onBoxResultDele onResultDel = new BaseBox.onBoxResultDele(OnLogOuts);
            MessageBox.ShowBox(gameObject, "提示", "授权失败，请重新登录。", onResultDel);        
        }
        else if (failedType == LoginFailed.LoginTSDKTimeOut)
        {
            // The saved uin is cleared here only, unlike the two stage failures, so a timeout
            // never leads to an automatic login on the next Start.
            OnSetLoginUinState(0);
            Apollo.ApolloAccountService.Instance.Logout();
            MessageBox.ShowBox(gameObject, "提示", "授权超时了，重试一次吧~！", OnTSDKTimeOutBox);
        }
    }

    /// <summary>
    /// OK calls Init, which finds the UI objects again, shows the platform buttons and reloads the
    /// saved accounts.
    /// </summary>
    bool OnTSDKTimeOutBox(BaseBox.EnumButtonClick result)
    {
        if (result == BaseBox.EnumButtonClick.OK)
        {
            Init();
        }
        return true;
    }


    // Update is called once per frame
    void Update()
    {
        // Runs the progress and scene hand-off logic before the periodic network query, every
        // frame.
        OnLoadingEvent();

        // The net-type query is throttled to frames whose count is a multiple of 5. At 60 fps that
        // is about 12 queries per second.
        if (Time.frameCount % 5 == 0)
        {
            RenviNor.U2TQueryNetType notImp;
            notImp = default(RenviNor.U2TQueryNetType);
            notImp.cmdId = 910;
            int size = System.Runtime.InteropServices.Marshal.SizeOf(notImp);
            IntPtr notImpPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.StructureToPtr(notImp, notImpPtr, false);
            int errorCode = TSDKService.OnTSDKMessage(size, notImpPtr);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(notImpPtr);
        }
    }

    /// <summary>
    /// Hides both button groups and shows the progress bar. The evt argument is not read.
    /// </summary>
    public void OnLoginLodingStateSuccess(int evt = 0)
    {
        bn_ios.SetActive(false);
        bn_android.SetActive(false);
        progressBar.SetActive(true);
    }

    /// <summary>
    /// Stores the reported progress step. Only 65 starts loading: it turns on bar animation, rearms
    /// the main-scene latch, schedules the config download and preloads essential assets.
    /// </summary>
    public void OnLoginLoding(int evt)
    {
        loading = evt;
        if (loading == 65)
        {
            LodingLoad = true;
            loadedMainScene = false;
            // DownLoadConfigureFile runs first after 8 seconds and then every 10 seconds.
            InvokeRepeating("DownLoadConfigureFile", 8, 10);
            LoadGameEssentialRes();
        }
        Log.Info("OnLoginLoding loading: " + loading + " LodingLoad: " + LodingLoad);
    }

    /// <summary>
    /// Preloads ten scene prefabs through AssetManger. Without an AssetManger instance it only logs
    /// an error.
    /// </summary>
    public void LoadGameScenes()
    {
        if (AssetManger.instance != null)
        {
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/MainScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/DanRemouldScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/LiveListScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/ChessBookListScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/FriendRoomListScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/FriendScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/GuideScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/MailScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/PhotoRecognitionScene");
            AssetManger.instance.LoadSelectPrefab<GameObject>("ScenePrefab/LiveScene");
        }
        else
        {
            Debug.LogError(" LoadGameScenes is  insatance is null ");
        }
    }

    /// <summary>
    /// Preloads the textures, audio clips and prefabs listed in GameResPath. It is called from
    /// OnLoginLoding when the step reaches 65.
    /// </summary>
    public void LoadGameEssentialRes()
    {
        if (AssetManger.instance != null)
        {
            AssetManger.instance.LoadSelectPrefab<Texture2D>(GameResPath.DefaultAvatarPrefab);
            AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.RoomMusicRes);
            AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.MainMusicRes);
            AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.JuanZhouBtnSoundRes);
            AssetManger.instance.LoadSelectPrefab<AudioClip>(GameResPath.ShareBtnSoundRes);

            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.OKPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.OKCancelDialogPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TipPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.RingPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelWordPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.DiscussItemPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.pointColloderPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.wStonePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.bStonePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.pointPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.bTrendPointPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.wTrendPointPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.banPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.H_CrossLinePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.V_CrossLinePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.latestTrianglePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.LittleHandPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.LittleHandConfirmPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.TelHandNumPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.PieceCountLabelPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.LatestTrianglePerfab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.starPrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.vBoardLinePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.hBoardLinePrefab);
            AssetManger.instance.LoadSelectPrefab<GameObject>(GameResPath.coordinatePrefab);
        }
        else
        {
            Debug.LogError(" LoadGameScenes is  insatance is null ");
        }
    }

    /// <summary>
    /// Requests CommonInfo.xml with id 607 through the TSDKService dispatcher.
    /// </summary>
    private void DownLoadConfigureFile()
    {
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.DownloadCfgIni, new DownloadCfgIni(607, "CommonInfo.xml"));
        Log.Info("DownLoadConfigureFile : CommonInfo.xml,   is overTime, Now  Retrying... ");
    }

    /// <summary>
    /// Animates the bar and then checks the gate for leaving the login screen. The four progress
    /// steps act as one-shot snaps because each is incremented right after it is used.
    /// </summary>
    private void OnLoadingEvent()
    {
        if (LodingLoad)
        {
            // Example: step 65 sets the bar to 0.35 and becomes 66, so the snap runs once. At 60
            // fps about 0.0167 is added per frame, so the bar reaches 0.98 after about 0.63
            // seconds.
            if (loading == 65)
            {
                progressBar.GetComponent<UISlider>().value = 0.35f;
                loading++;
            }
            else if (loading == 75)
            {
                progressBar.GetComponent<UISlider>().value = 0.45f;
                loading++;
            }
            else if (loading == 85)
            {
                progressBar.GetComponent<UISlider>().value = 0.50f;
                loading++;
            }
            else if (loading == 99)
            {
                progressBar.GetComponent<UISlider>().value = 0.98f;
                loading++;
            }
            // Growth is time-based, not frame-based, so the speed of the fill does not depend on
            // the frame rate.
            progressBar.GetComponent<UISlider>().value += Time.deltaTime;
            if (progressBar.GetComponent<UISlider>().value >= 0.98f)
            {
                progressBar.transform.FindChild("Particle").gameObject.SetActive(false);
            }
        }

        // With animation off, the particle is still hidden once the bar stands at 0.98 or more.
        if (!LodingLoad)
        {
            if (progressBar.GetComponent<UISlider>().value >= 0.98f)
            {
                progressBar.transform.FindChild("Particle").gameObject.SetActive(false);
            }
        }

        // All five conditions must hold together: the main scene not yet handled, update info
        // received, config file downloaded, and both login steps completed.
        if (!loadedMainScene
            && GlobalView.Instance.IsRecviedUpdateInfo()
            && GlobalView.Instance.GetConfigFileDownloadFlag()
            && LoginManager.instance.IsTXWQPlayerLoginByOpenQQCompleted
            && LoginManager.instance.IsTSDKNofitySelfInfoCompleted)
        {
            // Set before the branch, so the registered-user events or the register view are
            // triggered only once.
            loadedMainScene = true;
            LodingLoad = false;

            // Registered users continue with the login events. Anyone else gets the register view
            // through NotificationManager.
            if (UserInfoData.instance.self.IsRegistered)
            {
                LoginManager.instance.RunRegisteredUserLoginEvents();
            }
            else
            {
                RegisterView registerView = NotificationManager.Instance.Add(ViewName.register.ToString()) as RegisterView;
            }
           
        }
    }

    /// <summary>
    /// Handles the version reply. It decodes the version string and starts the config download with
    /// it. The numeric version is only logged.
    /// </summary>
    public void OnGetVersionRspCmdEvent(IEvent evt)
    {
        RenviNor.T2UMsgGetVersion getVersion = (RenviNor.T2UMsgGetVersion)evt.data;
        // Decodes only the leading bytes that StringHelper.GetByteArrayLenth counts, using
        // Encoding.Default, so padding after the string is left out.
        string versionNum = Encoding.Default.GetString(getVersion.strVersion, 0, StringHelper.GetByteArrayLenth(getVersion.strVersion));
        int version = getVersion.nVersion;
        // The download started here is one of the things OnLoadingEvent waits for, through
        // GetConfigFileDownloadFlag, before leaving the login screen.
        GlobalView.Instance.StartDownConfig(versionNum);
        Log.Info("IsBoxState" + IsBoxState);
        Log.Info("versionNum" + versionNum);
        Log.Info("version" + version);
        Log.Info("setXml.IOSSsignVersion" + setXml.IOSSsignVersion);
        Log.Info("setXml.VersionCode" + setXml.VersionCode);
    }
};
