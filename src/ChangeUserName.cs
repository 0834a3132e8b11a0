/*
 * Lets the player choose a new nickname inside a notification panel. Every edit of the input runs
 * a local width and special-character check, and text that passes is sent to the server's
 * name-check endpoint, whose answer arrives in Check and sets isUserNamePass. The confirm click
 * repeats the local check and posts the name to the update endpoint, and Confirm handles the
 * server's result. The local check, SetNickNameTip and CaculateStrLen share the tip labels and the
 * confirm button's sprite as UI state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChangeUserName : NotificationBase
{
    private UIInput input;

    private UITexture UserTexture;

    private UILabel LabelNumberTip;

    private UILabel LabelNickNameTip;

    private GameObject AutoBtn;

    private UISprite ConfirmBtn;

    private UISprite SureTip;

    /// <summary>
    /// Set only in Check, true when the server result is 0; it starts false, so AutoRegisterName
    /// produces a random numeric name until a server check has passed.
    /// </summary>
    private bool isUserNamePass;

    /// <summary>
    /// Base URL for the server calls, built once when the component is created; the endpoint name
    /// is appended to it.
    /// </summary>
    private string test = GameUrlConfigManager.GetInstance().CGI_QPRootUrl + "/cgi-bin/CommonMobileCGI/";

    public override string NotificationName
    {
        get
        {
            return "ChangeUserName";
        }
    }

    public override void OnEscapeKeyBack()
    {
    }

    /// <summary>
    /// Finds child widgets by fixed hierarchy paths, so renaming any of these objects makes Find
    /// return null and the following GetComponent call fail.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        this.input = base.transform.Find("Ground/NickName/nickNameBG/LabelNickNameInput").GetComponent<UIInput>();
        this.input.onChange.Add(new EventDelegate(new EventDelegate.Callback(this.Onchange)));
        this.UserTexture = base.transform.Find("Ground/playerFrame/playerPicMask/playerPic").GetComponent<UITexture>();
        this.LabelNumberTip = base.transform.Find("Ground/NickName/nickNameBG/LabelNumberTip").GetComponent<UILabel>();
        this.LabelNickNameTip = base.transform.Find("Ground/NickName/SureTip/LabelNickNameTip").GetComponent<UILabel>();
        this.SureTip = base.transform.Find("Ground/NickName/SureTip").GetComponent<UISprite>();
        this.AutoBtn = base.transform.Find("Ground/ButtonAutoRegister").gameObject;
        UIEventListener.Get(this.AutoBtn).onClick = new UIEventListener.VoidDelegate(this.ClickAuto);
        this.ConfirmBtn = base.transform.Find("Ground/ButtonConfirm").GetComponent<UISprite>();
        UIEventListener.Get(this.ConfirmBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.ClickConfirm);
    }

    private void Update()
    {
    }

    private void Onchange()
    {
        // The local check has already set the tip and sprite; on success a server check for the
        // same text starts with checktype "0", and each edit sends its own request.
        if (this.NickNameCheckPass())
        {
            this.ConfirmBtn.spriteName = "getAll";
            string url = this.test + "TXWQCheckUserName";
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("name", this.input.value);
            dictionary.Add("uid", SingletonBase<AppData>.instance.PCUid.ToString());
            dictionary.Add("checktype", "0");
            HttpRequest.RequestJsonInfo(url, new CallBack(this.Check), dictionary);
        }
        else
        {
            this.ConfirmBtn.spriteName = "getAllhui";
        }
    }

    /// <summary>
    /// True only when the width from CaculateStrLen is 3 to 10 inclusive and Utility.CheckSpecial
    /// finds nothing; every outcome also updates the tip and confirm sprite. Example: "ab" has
    /// width 2 and fails, while two characters above code 127 give width 4 and pass.
    /// </summary>
    private bool NickNameCheckPass()
    {
        string nickName = this.input.value;
        int width = this.CaculateStrLen(nickName);
        if (width > 10 || width < 3)
        {
            this.SetNickNameTip(false, "昵称长度在3-10字符或2-5个汉字之间");
            Log.Info("NickNameLengthCheck  length: " + width + " text: " + nickName);
            return false;
        }
        if (Utility.CheckSpecial(nickName))
        {
            Log.Info("NickNameLengthCheck 含有非法字符 text: " + nickName);
            this.SetNickNameTip(false, "昵称中含有非法字符");
            return false;
        }
        this.SetNickNameTip(true, string.Empty);
        return true;
    }

    /// <summary>
    /// Shows the tip area only when tip has text, and sets the confirm sprite, label colour and
    /// icon together: blue with "sure" on success, red with "error" on failure.
    /// </summary>
    private void SetNickNameTip(bool isTrue, string tip)
    {
        this.SureTip.gameObject.SetActive(!string.IsNullOrEmpty(tip));
        this.ConfirmBtn.spriteName = ((!isTrue) ? "getAllhui" : "getAll");
        if (isTrue)
        {
            this.LabelNickNameTip.text = tip;
            this.LabelNickNameTip.color = Color.blue;
            this.SureTip.spriteName = "sure";
        }
        else
        {
            this.LabelNickNameTip.color = Color.red;
            this.LabelNickNameTip.text = tip;
            this.SureTip.spriteName = "error";
        }
    }

    /// <summary>
    /// Characters with code up to 127 count 1 and all others 2; as a side effect half the width
    /// over 5 goes into LabelNumberTip. Example: "abc" gives 3 and "1/5", since the division
    /// truncates.
    /// </summary>
    private int CaculateStrLen(string str)
    {
        int width = 0;
        int length = str.Length;
        for (int i = 0; i < length; i++)
        {
            int code = Convert.ToChar(str[i]);
            if (code < 0 || code > 127)
            {
                width += 2;
            }
            else
            {
                width++;
            }
        }
        this.LabelNumberTip.text = (width / 2).ToString() + "/5";
        return width;
    }

    /// <summary>
    /// Repeats the local check so text edited after the last server answer is still validated
    /// before the name, uid and ApolloCommon login types are posted.
    /// </summary>
    private void ClickConfirm(GameObject go)
    {
        if (!this.NickNameCheckPass() || this.ConfirmBtn.spriteName == "getAllhui")
        {
            return;
        }
        string url = this.test + "TXWQUpdateDirtyName";
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        dictionary.Add("name", this.input.value);
        LoginInfo apolloLoginInfo = ApolloCommon.GetApolloLoginInfo();
        dictionary.Add("uid", SingletonBase<AppData>.instance.PCUid.ToString());
        dictionary.Add("accounttype", apolloLoginInfo.AccountType.ToString());
        dictionary.Add("clienttype", apolloLoginInfo.ClientType.ToString());
        HttpRequest.RequestJsonInfo(url, new CallBack(this.Confirm), dictionary);
    }

    /// <summary>
    /// Expects the parsed JSON object in data[0]. Result 0 closes the panel and requests a new
    /// login, -15 only closes the panel, and any other result keeps it open with resultstr shown as
    /// an error.
    /// </summary>
    private void Confirm(object[] data)
    {
        Dictionary<string, object> jsonData = (Dictionary<string, object>)data[0];
        int jsonInt = CGIMaker.GetJsonInt(jsonData, "result");
        Log.Info(string.Concat(new object[]
		{
			" ChangerUserName Confirm:  result: ",
			jsonInt,
			"resultstr:  ",
			CGIMaker.GetJsonString(jsonData, "resultstr")
		}));
        if (jsonInt == 0)
        {
            NotificationManager.Instance.Remove("ChangeUserName", false);
            SingletonBase<LoginManager>.instance.RequestTXWQPlayerLoginByOpenQQ();
        }
        else if (jsonInt != -15)
        {
            string jsonString = CGIMaker.GetJsonString(jsonData, "resultstr");
            this.SetNickNameTip(false, jsonString);
        }
        else
        {
            NotificationManager.Instance.Remove("ChangeUserName", false);
        }
    }

    private void ClickAuto(GameObject go)
    {
        this.AutoRegisterName();
    }

    /// <summary>
    /// Ignores the answer when the current text no longer passes the local check, leaving
    /// isUserNamePass unchanged.
    /// </summary>
    private void Check(object[] data)
    {
        if (!this.NickNameCheckPass())
        {
            return;
        }
        Dictionary<string, object> jsonData = (Dictionary<string, object>)data[0];
        int jsonInt = CGIMaker.GetJsonInt(jsonData, "result");
        string jsonString = CGIMaker.GetJsonString(jsonData, "resultstr");
        this.isUserNamePass = (jsonInt == 0);
        if (jsonInt == 0)
        {
            this.SetNickNameTip(true, "用户名可以使用");
        }
        else
        {
            this.SetNickNameTip(false, jsonString);
        }
    }

    /// <summary>
    /// Without a passed server check, any input is replaced by a random number from 0 to 199999998,
    /// since int Random.Range excludes its upper bound. Empty input starts from the filtered
    /// nickname of the player at view seat 0; typed text gets random digits whose range narrows as
    /// StringHelper.TrueLength grows.
    /// </summary>
    private void AutoRegisterName()
    {
        string defaultNickName = this.input.value;
        Log.Info("RegisterView: AutoRegisterName defaultNickName: " + defaultNickName);
        int length = defaultNickName.Length;
        Log.Info("RegisterView: AutoRegisterName  defaultNickName  len " + length);
        if (!this.isUserNamePass)
        {
            defaultNickName = UnityEngine.Random.Range(0, 199999999).ToString();
            this.input.value = defaultNickName;
            return;
        }
        if (length <= 0)
        {
            string nickName = PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).nickName;
            defaultNickName = Utility.FilterSpecial(nickName);
            Log.Info("RegisterView: AutoRegisterName len<= 0 defaultNickName: " + defaultNickName);
            if (defaultNickName == string.Empty)
            {
                defaultNickName = UnityEngine.Random.Range(0, 199999999).ToString();
            }
            else if (defaultNickName.Length <= 3)
            {
                defaultNickName += UnityEngine.Random.Range(0, 999);
            }
            else if (this.CaculateStrLen(defaultNickName) > 10)
            {
                defaultNickName = defaultNickName.Substring(0, 3) + UnityEngine.Random.Range(0, 9999);
            }
            Log.Info("RegisterView: AutoRegisterName final defaultNickName: " + defaultNickName);
            if (Utility.CheckSpecial(defaultNickName))
            {
                defaultNickName = UnityEngine.Random.Range(0, 199999999).ToString();
                Log.Info("AutoRegisterName use number name ");
            }
        }
        else
        {
            // The random value is assigned to defaultNickName, but the method returns before
            // writing it to the input, so the field keeps its text and only the box is shown.
            if (Utility.CheckSpecial(defaultNickName))
            {
                defaultNickName = UnityEngine.Random.Range(0, 199999999).ToString();
                GlobalBox.OnShowGameUI("用户名不符合规范", null, GlobalBox.EnumBoxType.Ring, "[3b5851]");
                Log.Info("AutoRegisterName 昵称中含有非法字符 ");
                return;
            }
            // Example: a TrueLength of 3 appends at most four digits, while more than 8 keeps only
            // the first four characters and adds at most two digits.
            int trueLength = StringHelper.TrueLength(defaultNickName);
            if (trueLength == 1)
            {
                defaultNickName += UnityEngine.Random.Range(0, 999999);
            }
            else if (trueLength == 2)
            {
                defaultNickName += UnityEngine.Random.Range(0, 999999);
            }
            else if (trueLength == 3)
            {
                defaultNickName += UnityEngine.Random.Range(0, 9999);
            }
            else if (trueLength == 4)
            {
                defaultNickName += UnityEngine.Random.Range(0, 9999);
            }
            else if (trueLength == 5)
            {
                defaultNickName += UnityEngine.Random.Range(0, 999);
            }
            else if (trueLength == 6)
            {
                defaultNickName += UnityEngine.Random.Range(0, 99);
            }
            else if (trueLength == 7)
            {
                defaultNickName += UnityEngine.Random.Range(0, 99);
            }
            else if (trueLength == 8)
            {
                defaultNickName += UnityEngine.Random.Range(0, 99);
            }
            else if (trueLength > 8)
            {
                defaultNickName = defaultNickName.Substring(0, 4) + UnityEngine.Random.Range(0, 99);
            }
        }
        this.input.value = defaultNickName;
    }

    /// <summary>
    /// Sets this panel's depth to one above the highest depth among all UIPanels found, its own
    /// included, so repeated calls keep raising it.
    /// </summary>
    private void SetMaxDepthAndSort()
    {
        UIPanel panel = base.GetComponent<UIPanel>();
        UIPanel[] panels = UnityEngine.Object.FindObjectsOfType<UIPanel>();
        int maxDepth = 0;
        for (int i = 0; i < panels.Length; i++)
        {
            if (maxDepth < panels[i].depth)
            {
                maxDepth = panels[i].depth;
            }
        }
        panel.depth = maxDepth + 1;
    }
}
