/*
 * A single shared message box, shown and closed through NotificationManager under the name
 * "OnlyOneBox". OnShowGameUI asks the manager to add the box. It then writes the box type, the
 * callback and the text onto the static Instance, which OnInit sets. Start wires the buttons and
 * chooses the one-button or two-button layout from BoxType. Confirm and cancel clicks pass their
 * result to the callback and then remove the box. The Ring type shows FriendBg instead of Bg and
 * removes itself after two seconds.
 */
using UnityEngine;

public class OnlyOneBox : NotificationBase
{
    public static OnlyOneBox Instance;
    public enum EnumBoxType
    {
        OK,
        OKCancel,
        Ring,
    }
    public enum EnumButtonClick
    {
        OK,
        Cancel,
        /// <summary>
        /// Ok and BC_OK share OK's value, so a callback comparing against any of the three sees the
        /// same result.
        /// </summary>
        Ok = OK,
        BC_OK = OK,
    }
    /// <summary>
    /// The click handlers ignore the callback's bool return value.
    /// </summary>
    public delegate bool onBoxResultDele(EnumButtonClick result);
    private EnumBoxType BoxType = EnumBoxType.OK;
    /// <summary>
    /// When this is null, a click only closes the box.
    /// </summary>
    public onBoxResultDele m_boxCallback = null;
    private UILabel InfoLabel;
    private UIButton ConfirmBtn;
    private UIButton D_CancelBtn;
    private UIButton D_ConfirmBtn;
    private GameObject ConfirmObj;
    private GameObject DoubleConfirmObj;

    public override string NotificationName
    {
        get  { return "OnlyOneBox"; }
    }

    public override void OnEscapeKeyBack()
    {
    }


    /// <summary>
    /// Start uses these cached references, so OnInit must have run before Start.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        Instance = this;
        InfoLabel = transform.Find("Bg/Info_Text").GetComponent<UILabel>();
        ConfirmObj = transform.Find("Bg/Confirm_Btn").gameObject;
        DoubleConfirmObj = transform.Find("Bg/Double_Btn").gameObject;

        ConfirmBtn = ConfirmObj.GetComponent<UIButton>();
        D_CancelBtn = transform.Find("Bg/Double_Btn/Cancel_Btn").GetComponent<UIButton>();
        D_ConfirmBtn = transform.Find("Bg/Double_Btn/Confirm_Btn").GetComponent<UIButton>();
    }

    void Start()
    {
        // One confirm delegate is shared by the single confirm button and the two-button confirm,
        // so either button reports OK.
        EventDelegate ConfirmCallBack = new EventDelegate(this, "OnConfirmBtnClick");
        EventDelegate CanceDelegate = new EventDelegate(this, "OnCanceBtnClick");
        ConfirmBtn.onClick.Add(ConfirmCallBack);
        D_ConfirmBtn.onClick.Add(ConfirmCallBack);
        D_CancelBtn.onClick.Add(CanceDelegate);

        // Only the OK type gets the single button. OKCancel and Ring both get the Cancel/Confirm
        // pair.
        if (this != null && BoxType == EnumBoxType.OK)
        {
            DoubleConfirmObj.SetActive(false);
            ConfirmObj.SetActive(true);
        }
        else
        {
            ConfirmObj.SetActive(false);
            DoubleConfirmObj.SetActive(true);
        }
        // isDes is static and holds the des argument of the last OnShowGameUI call. Passing false
        // keeps the box alive across scene loads.
        if (isDes == false)
        {
            GameObject.DontDestroyOnLoad(gameObject);
        }
    }

    void OnConfirmBtnClick() 
    {
        if (m_boxCallback != null)
        {
            m_boxCallback(EnumButtonClick.OK);   
        }
        DestroyOnlyOneBox();
    }
    void OnCanceBtnClick() 
    {
        if (m_boxCallback != null)
        {
            m_boxCallback(EnumButtonClick.Cancel);
        }
        DestroyOnlyOneBox();
    }

    /// <summary>
    /// Because this is static, callers can close whatever box is showing. It does nothing when
    /// Instance is null.
    /// </summary>
    public static void DestroyOnlyOneBox() 
    {
        if (Instance != null)
        {
            Instance.DestroyOnlyOneBoxInstance();
        }
    }

    private void DestroyOnlyOneBoxInstance()
    {
        NotificationManager.Instance.Remove(OnlyOneBox.Instance.NotificationName, false);
    }

    private static bool isDes = true;
    /// <summary>
    /// col is prepended to info as a colour prefix. For example, the default gives "[3b5851]" +
    /// info.
    /// </summary>
    public static void OnShowGameUI(string info, onBoxResultDele boxCallback, EnumBoxType BoxType = EnumBoxType.OK, string col = "[3b5851]",bool des =true)
    {
        isDes = des;
        OnlyOneBox OnlyOneBoxInstance = NotificationManager.Instance.Add("OnlyOneBox") as OnlyOneBox;
        if (BoxType == EnumBoxType.Ring) {
            // Ring ignores the caller's colour and sets its own before returning.
            col = "[e4fed9]";
            OnlyOneBox.Instance.BoxType = BoxType;
            OnlyOneBox.Instance.m_boxCallback = boxCallback;
            OnlyOneBoxInstance.transform.Find("Bg").gameObject.SetActive(false);
            GameObject FriendBg = OnlyOneBoxInstance.transform.Find("FriendBg").gameObject;
            FriendBg.SetActive(true);
            FriendBg.transform.Find("Label").GetComponent<UILabel>().text = col + info;
            // The box is removed by name after two seconds, whether or not anyone clicks.
            OnlyOneBox.Instance.Invoke("DestroyOnlyOneBoxInstance",2f);
            return;
        }
        OnlyOneBox.Instance.BoxType = BoxType;
        OnlyOneBox.Instance.m_boxCallback = boxCallback;
        UILabel InfoText = OnlyOneBoxInstance.transform.FindChild("Bg/Info_Text").GetComponent<UILabel>();
        InfoText.text = col + info;
    }
}
