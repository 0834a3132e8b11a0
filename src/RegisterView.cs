using UnityEngine;
using RenviNor;

/// <summary>
/// The register popup ("register") that a player without a registered name gets after logging in:
/// a nickname input, a button that makes a name, and a confirm button. The checks and the
/// registration go through GlobalView's dispatcher (RegisterViewEvent, GlobalMeditor); once
/// registered, the login goes on to the hall.
/// </summary>
public class RegisterView : NotificationBase
{
    public static RegisterView Instance;

    private UIInput input;
    private UILabel LabelNickNameTip;
    private UISprite SureTip;
    private UISprite ConfirmBtn;
    private bool isUserNamePass;

    public override string NotificationName
    {
        get { return ViewName.register.ToString(); }
    }

    public override void OnEscapeKeyBack()
    {
    }

    public override void OnInit()
    {
        base.OnInit();
        Instance = this;
        input = transform.Find("Ground/NickName/nickNameBG/LabelNickNameInput").GetComponent<UIInput>();
        // Each edit asks the server whether the typed name is free.
        input.onChange.Add(new EventDelegate(new EventDelegate.Callback(OnChange)));
        LabelNickNameTip = transform.Find("Ground/NickName/SureTip/LabelNickNameTip").GetComponent<UILabel>();
        SureTip = transform.Find("Ground/NickName/SureTip").GetComponent<UISprite>();
        UIEventListener.Get(transform.Find("Ground/ButtonAutoRegister").gameObject).onClick = ClickAuto;
        ConfirmBtn = transform.Find("Ground/ButtonConfirm").GetComponent<UISprite>();
        UIEventListener.Get(ConfirmBtn.gameObject).onClick = ClickConfirm;
        SingletonBase<AppData>.instance.SetShowRegisterView(true);
    }

    public void Close()
    {
        NotificationManager.Instance.Remove(NotificationName, false);
    }

    private void OnChange()
    {
        isUserNamePass = false;
        ConfirmBtn.spriteName = "getAllhui";
        if (!string.IsNullOrEmpty(input.value))
        {
            GlobalView.Instance.dispatcher.Dispatch(RegisterViewEvent.CheckRegisterName, input.value);
        }
    }

    /// <summary>
    /// Makes a name from the platform nickname (or a number) and asks whether it is free.
    /// </summary>
    private void ClickAuto(GameObject go)
    {
        string name = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName;
        if (string.IsNullOrEmpty(name))
        {
            name = UnityEngine.Random.Range(0, 199999999).ToString();
        }
        else
        {
            name += UnityEngine.Random.Range(0, 999);
        }
        GlobalView.Instance.dispatcher.Dispatch(RegisterViewEvent.CheckAutoRegisterName, name);
    }

    private void ClickConfirm(GameObject go)
    {
        if (!isUserNamePass)
        {
            return;
        }
        GlobalView.Instance.dispatcher.Dispatch(RegisterViewEvent.RegisterPlayerInfoViewEvent, input.value);
    }

    private void SetNickNameTip(bool isTrue, string tip)
    {
        SureTip.gameObject.SetActive(!string.IsNullOrEmpty(tip));
        ConfirmBtn.spriteName = isTrue ? "getAll" : "getAllhui";
        LabelNickNameTip.color = isTrue ? Color.blue : Color.red;
        LabelNickNameTip.text = tip;
        SureTip.spriteName = isTrue ? "sure" : "error";
    }

    public void OnCheckRegisterNameRsp(MsgCGIRegisterName msg)
    {
        // An answer for a name that is no longer in the input is stale.
        if (msg.name != input.value)
        {
            return;
        }
        isUserNamePass = msg.result == 0;
        SetNickNameTip(isUserNamePass, isUserNamePass ? "用户名可以使用" : "用户名已被使用");
    }

    public void OnCheckAutoRegisterNameRsp(MsgCGIRegisterName msg)
    {
        if (msg.result != 0)
        {
            SetNickNameTip(false, "用户名已被使用");
            return;
        }
        input.value = msg.name;
        isUserNamePass = true;
        SetNickNameTip(true, "用户名可以使用");
    }

    /// <summary>
    /// Registered: the name is the player's, and the login goes on as for a registered player.
    /// </summary>
    public void OnRegisterPlayerInfoRsp(MsgCGIRegisterPlayerInfo msg)
    {
        if (msg.result != 0)
        {
            SetNickNameTip(false, "注册失败，请重试");
            return;
        }
        UserInfoData.instance.self.userName = msg.name;
        if (msg.uid != 0)
        {
            UserInfoData.instance.self.uid = msg.uid;
        }
        Close();
        LoginManager.instance.RunRegisteredUserLoginEvents();
    }
}
