/*
 * Drives the login sequence from a singleton. A login-info notification stores the account
 * credentials in UserInfoData and sends a registration check through TSDKService. That check's
 * response either fills in uid, name and sign, or asks the user to log in again. A game-login
 * success notification stores VIP and key data, reports loading progress and requests
 * CommonInfo.xml, whose path then initializes the URL, display, ad and video configuration.
 * RunRegisteredUserLoginEvents does the post-login work, checks and uploads the user name, and
 * then either shows a forced-update prompt or loads MainScene. Three flags record which responses
 * have arrived, and reset clears them.
 */
using System;
using System.Text;
using UnityEngine;
using RenviNor;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class LoginManager : SingletonBase<LoginManager>
{
    /// <summary>
    /// Set only when the registration check returns ret 0; a failed check leaves it false.
    /// </summary>
    public bool IsTXWQPlayerLoginByOpenQQCompleted { get; private set; }
    /// <summary>
    /// Set at the start of OnNotifySelfInfo, before any field is decoded.
    /// </summary>
    public bool IsTSDKNofitySelfInfoCompleted { get; private set; }
    /// <summary>
    /// Set whenever the user-name check calls back, whatever the result or even with an unreadable
    /// reply.
    /// </summary>
    public bool IsTXWQCheckUserNameCompleted { get; private set; }

    public override void Init()
    {
        base.Init();

        // Init calls reset, so all three flags start false; calling reset later allows a fresh
        // login sequence.
        reset();
    }

    public void reset()
    {
        IsTXWQPlayerLoginByOpenQQCompleted = false;
        IsTSDKNofitySelfInfoCompleted = false;
        IsTXWQCheckUserNameCompleted = false;
    }

    public void OnNotifyLoginInfo(RenviNor.T2UMsgSetLoginInfo loginInfo)
    {
        UserInfoData.instance.self.gameuin = loginInfo.loginUin;
        // Only the first StringHelper.GetByteArrayLenth bytes of the fixed buffer are decoded, not
        // the whole array.
        UserInfoData.instance.self.fileSavedFile = Encoding.Default.GetString(loginInfo.fileSavedPath, 0, StringHelper.GetByteArrayLenth(loginInfo.fileSavedPath));

        StringBuilder sb = new StringBuilder();
        sb.Append("LoginManager OnNotifyLoginInfo");
        sb.Append(" gameuin: " + UserInfoData.instance.self.gameuin);
        sb.Append(" fileSavedFile: " + UserInfoData.instance.self.fileSavedFile);
        Log.Info(sb.ToString());
        // The credentials stored here are read again by RequestTXWQPlayerLoginByOpenQQ, which
        // calls GetApolloLoginInfo itself rather than using these copies.
        LoginInfo apolloLoginInfo = ApolloCommon.GetApolloLoginInfo();
        UserInfoData.instance.self.ApolloOpenId = apolloLoginInfo.OpenId;
        UserInfoData.instance.self.ApolloOpenKey = apolloLoginInfo.OpenKey;
        UserInfoData.instance.self.ApolloAccountType = apolloLoginInfo.AccountType;
        UserInfoData.instance.self.ApolloClientType = apolloLoginInfo.ClientType;
        UserInfoData.instance.self.ApolloPf = apolloLoginInfo.Pf;
        UserInfoData.instance.self.ApolloPfKey = apolloLoginInfo.PfKey;
        UserInfoData.instance.self.ApolloPayToken = apolloLoginInfo.PayToken;
        UserInfoData.instance.self.ApolloAccessToken = apolloLoginInfo.accessToken;

        // The registration check starts as soon as the credentials are stored; its answer arrives
        // at ResponseTXWQPlayerLoginByOpenQQ.
        LoginManager.instance.RequestTXWQPlayerLoginByOpenQQ();
    }

    //拉取CommonInfo.xml
    public void requestDownloadCommonInfo()
    {
        // The 607 argument is passed through as given.
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.DownloadCfgIni, new DownloadCfgIni(607, "CommonInfo.xml"));
    }

    //获取新的url数据
    public void responseDownloadCommonInfo(string fullpath)
    {

        // The four managers are initialized in order from the same file. If one throws, the later
        // ones, the 99 progress event and the download flag are all skipped, and the error is only
        // logged at Info level.
        try
        {
            Log.Info("CommonInfo.xml is load");
            //解析下载的cfg的配置
            GameUrlConfigManager.GetInstance().Init(fullpath);
            ShowTypeManager.GetInstance().Init(fullpath);
            AdDataManager.instance.Init(fullpath);
            LiveVideoDataManager.instance.Init(fullpath);


            TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnloginLodingInfo, 99);
            GlobalView.Instance.SetConfigFileDownloadFlag(true);
            Log.Info("CommonInfo.xml is downlad");
        }
        catch (Exception e)
        {
            Log.Info("Commoninfo download::exception: " + e.ToString());
        }
    }

    public void OnRspGameLoginSuccess(T2UMsgGameLoginSuccess success)
    {
        UserInfoData.instance.self.TSDKnQQVip = success.nQQVip;
        UserInfoData.instance.self.TSDKnQQVipLevel = success.nQQVipLevel;
        // The key uses the explicit length nWebsKeyLen sent with the message, while the version
        // string is cut by StringHelper.GetByteArrayLenth.
        UserInfoData.instance.self.TSDKszWebsKey = Encoding.UTF8.GetString(success.szWebsKey, 0, success.nWebsKeyLen);
        UserInfoData.instance.self.TSDKszVersion = Encoding.UTF8.GetString(success.szVersion, 0, StringHelper.GetByteArrayLenth(success.szVersion));

        // The game server login is done: the TSDK login timeout is over, the loading phase starts
        // (65, which also arms the retries of the download) and the config file is fetched.
        VPTimer.CancelAll("LoginTSDKTimeout");
        TSDKService.dispatcher.Dispatch(TSDKMessageEvnet.OnloginLodingInfo, 65);
        requestDownloadCommonInfo();
    }

    public void OnNotifySelfInfo(T2UMsgSelfInfo selfInfo)
    {
        IsTSDKNofitySelfInfoCompleted = true;

        UserInfoData.instance.self.TSDKGender = selfInfo.gender;
        // Both strings are decoded as UTF-8, up to the length given by
        // StringHelper.GetByteArrayLenth.
        string nickName = Encoding.UTF8.GetString(selfInfo.nickName, 0, StringHelper.GetByteArrayLenth(selfInfo.nickName));
        string headPicUrl = Encoding.UTF8.GetString(selfInfo.headPicUrl, 0, StringHelper.GetByteArrayLenth(selfInfo.headPicUrl));
        UserInfoData.instance.self.TSDKNickName = nickName;
        UserInfoData.instance.self.TSDKHeaderUrl = headPicUrl;

        StringBuilder sb = new StringBuilder();
        sb.Append("LoginManager OnNotifySelfInfo");
        sb.Append(" gender: " + UserInfoData.instance.self.TSDKGender);
        sb.Append(" nickName: " + UserInfoData.instance.self.TSDKNickName);
        sb.Append(" headPicUrl: " + UserInfoData.instance.self.TSDKHeaderUrl);
        Log.Info(sb.ToString());

    }

    //调用CGI接口获取openid等一系列信息 成功以后调用ResponseTXWQPlayerLoginByOpenQQ
    public void RequestTXWQPlayerLoginByOpenQQ()
    {
        Log.Info("TXWQPlayerLoginByOpenQQReqCommand");

        CheckRegisterInfoStruct checkRegisterInfo = new CheckRegisterInfoStruct();
        LoginInfo apolloLoginInfo = ApolloCommon.GetApolloLoginInfo();
        checkRegisterInfo.openid = apolloLoginInfo.OpenId;
        checkRegisterInfo.accessToken = apolloLoginInfo.accessToken;
        checkRegisterInfo.accounttype = apolloLoginInfo.AccountType;
        checkRegisterInfo.clicenttype = apolloLoginInfo.ClientType;

        Log.Info("HallView CheckRegisterInfo" +
            " openid: " + apolloLoginInfo.OpenId +
            " AccountType: " + apolloLoginInfo.AccountType +
            " clicenttype: " + apolloLoginInfo.ClientType);

        // The request struct is built by CGIMaker from the four login fields; the trailing 3 and 1
        // are passed as they stand.
        U2TMsgCGIRSAReq u2TMsgCGIRSAReq = CGIMaker.CheckRegisterInfo(checkRegisterInfo.openid, checkRegisterInfo.accessToken, checkRegisterInfo.accounttype, checkRegisterInfo.clicenttype, 3, 1);

        // The struct is copied into unmanaged memory of exactly Marshal.SizeOf bytes and handed
        // over with that size. It is freed as soon as OnTSDKMessage returns, so the pointer is
        // valid only during that call. StructureToPtr gets false because the fresh block holds no
        // earlier structure to release.
        int size = Marshal.SizeOf(u2TMsgCGIRSAReq);
        IntPtr intPtr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(u2TMsgCGIRSAReq, intPtr, false);
        int ret = TSDKService.OnTSDKMessage(size, intPtr);
        Marshal.FreeHGlobal(intPtr);

        Log.Info("CheckRegisterInfo Cmd Run");
    }

    //处理TXWQPlayerLoginByOpenQQCGI的返回信息
    public void ResponseTXWQPlayerLoginByOpenQQ(MsgCGICheckRegisterInfo rsp)
    {
        Log.Info("TXWQPlayerLoginByOpenQQRspCommand");
        // Any nonzero ret makes the user log in again, and no profile field is touched.
        if (rsp.ret == 0) // 0代表成功
        {
            IsTXWQPlayerLoginByOpenQQCompleted = true;

            UserInfoData.instance.self.registertime = rsp.registertime;
            UserInfoData.instance.self.uid = rsp.uid;
            SingletonBase<AppData>.instance.PCUid = rsp.uid;
            UserInfoData.instance.self.userName = rsp.name;
            UserInfoData.instance.self.faceid = rsp.faceid;
            UserInfoData.instance.self.gender = (byte)rsp.gender;

            try
            {
                // A sign that is not valid Base64 throws here. It is only logged, so the fields
                // set above and the completion flag stay as they are, while PCLoginCiphertext
                // keeps its old value.
                UserInfoData.instance.self.PCLoginCiphertext = Convert.FromBase64String(rsp.sign);
            }
            catch (Exception ex)
            {
                Log.Error("ResponseTXWQPlayerLoginByOpenQQ parse sign error:" + ex.ToString());
            }
        }
        else
        {
            Log.Error("ResponseTXWQPlayerLoginByOpenQQ error:" + rsp.ret);
            LoginManager.instance.EnforceRelogin();
        }
    }

    //处理登录成功以后需要做的事情
    public void RunRegisteredUserLoginEvents()
    {
        // 连接会话服务器
        NetworkManager.Instance.StartConnectPCChatServer();
        NetworkManager.Instance.StartConnectTransitServer();

        // 设置推送id
        NativeUtilsWrapper.XGPushSetUidWrapper();

        // 拉取个人信息
        UserInfoData.instance.RequestUpdateSelfInfo();

        // The name check and the upload below send userName and uid, so
        // ResponseTXWQPlayerLoginByOpenQQ must already have succeeded.
        LoginManager.instance.RequestTXWQCheckUserName();

        AppData.instance.SetUseRegisterName(true);
        PlayerDataMgr.GetInstance().GetPlayerByViewSeat(0).nickName = UserInfoData.instance.self.userName;


        var retCmd = new U2TUploadRegisterUserName();
        retCmd.cmdId = 0x047E;
        // The name goes into a fixed 128-byte buffer, and the unused tail stays zero. The UTF-8
        // bytes must fit. For example, three CJK characters take 9 bytes, leaving 119 zeros.
        retCmd.registerUserName = new byte[128];
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(UserInfoData.instance.self.userName);
        System.Buffer.BlockCopy(bytes, 0, retCmd.registerUserName, 0, bytes.Length);

        int size = Marshal.SizeOf(retCmd);
        IntPtr intPtr = Marshal.AllocHGlobal(size);
        Marshal.StructureToPtr(retCmd, intPtr, false);
        int ret = TSDKService.OnTSDKMessage(size, intPtr);
        Marshal.FreeHGlobal(intPtr);


        Log.Info("loginView LoadMainScene start");

        // Runs last, so every request above is already sent whether or not the main scene is
        // loaded.
        checkVersionUpdate();

    }

    //检查游戏应用版本是否需要更新
    private void checkVersionUpdate()
    {
        Log.Info("LoginManager checkVersionUpdate run loginState: " + AppData.instance.GetLogout());
        // If nGameUICmd is 3 or 4, or a logout is recorded, nothing happens: the flags are not
        // cleared and no scene loads.
        if (GlobalView.Instance.GetUpdateInfo().nGameUICmd != 3 &&
            GlobalView.Instance.GetUpdateInfo().nGameUICmd != 4 &&
            AppData.instance.GetLogout() == false)
        {
            GlobalView.Instance.SetConfigFileDownloadFlag(false);
            GlobalView.Instance.SetRecvUpdateInfo(false);
            // The prompt appears only when all three hold: networkType 1, ForceUpdateFlag 1 and
            // nGameUICmd 2. For example, nGameUICmd 2 with networkType 0 falls through to
            // LoadMainScene.
            if (AppData.instance.GetnetworkType() == 1 && GameUrlConfigManager.GetInstance().ForceUpdateFlag == 1)
            {
                if (GlobalView.Instance.GetUpdateInfo().nGameUICmd == 2)
                {
                    Log.Info("LoginManager OnShowVersionUpdate ");
                    VersionPromptView mVersionPromptView;
                    mVersionPromptView = VersionPromptView.OnShowVersionUpdate();
                    // strInfo is decoded in full, while strParam is cut at
                    // StringHelper.GetByteArrayLenth. The return means MainScene is not loaded
                    // while the must-update prompt is shown.
                    mVersionPromptView.VersionUpdatLabelShow(Encoding.UTF8.GetString(GlobalView.Instance.GetUpdateInfo().strInfo), Encoding.UTF8.GetString(GlobalView.Instance.GetUpdateInfo().strParam, 0, StringHelper.GetByteArrayLenth(GlobalView.Instance.GetUpdateInfo().strParam)), eumCALLGAMEUICMD.eumCallGameUICmdMustUpdate);
                    return;
                }
            }
            LoadMainScene();
        }

    }

    //加载MainScene
    void LoadMainScene()
    {
        Log.Info("LoginManager LoadMainScene");
        SceneManager.Instance.CreatScene("ScenePrefab/MainScene");
    }

    //是否变更用户名 防止用户名变成空的情况 以及判断是否敏感词
    public void RequestTXWQCheckUserName()
    {
        // CGI_QPRootUrl is part of the configuration that responseDownloadCommonInfo initializes,
        // so that should run before this request.
        string https = GameUrlConfigManager.GetInstance().CGI_QPRootUrl + "/cgi-bin/CommonMobileCGI/TXWQCheckUserName";
        Dictionary<string, string> dicparas = new Dictionary<string, string>()              		{
		            { "name",UserInfoData.instance.self.userName},
                    { "uid",UserInfoData.instance.self.uid.ToString()},
		            { "checktype","1"}
	        };
        HttpRequest.RequestJsonInfo(https, ResponseTXWQCheckUserName, dicparas);
    }
    void ResponseTXWQCheckUserName(object[] data)
    {
        IsTXWQCheckUserNameCompleted = true;
        // A first element that is not a string-to-object dictionary becomes null, and the reply is
        // ignored apart from the flag.
        Dictionary<string, object> json = data[0] as Dictionary<string, object>;
        if (json != null)
        {
            int result = CGIMaker.GetJsonInt(json, "result");
            Log.Info("CheckUserNameCanChange  result " + result);
            RalmevelLog.ShowLog("result=" + result);
            // Only results -11 to -14 open the ChangeUserName popup; every other result, including
            // success, does nothing.
            switch (result)
            {
                case -12:
                case -11:
                case -13:
                case -14:
                    ChangeUserName pop = NotificationManager.Instance.Add("ChangeUserName") as ChangeUserName;
                    break;
            }
        }
    }

    public void EnforceRelogin()
    {
        // The dialog callback returns true for every button, but only the OK button logs the user
        // out.
        ClientExeBox.OnShowGameUI("登录过期，请重新登录", r =>
        {
            if (r == ClientExeBox.EnumButtonClick.eumOKBtn)
            {
                LoginView.Instance.LogOut();
            }
            return true;
        });
    }
}
