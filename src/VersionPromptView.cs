using UnityEngine;
using RenviNor;

/// <summary>
/// The version update prompt ("VersionPromptView"): the server's update text, and a button that
/// opens the update address the server gave. A must-update prompt has no cancel button, so the
/// player cannot go on with this version.
/// </summary>
public class VersionPromptView : NotificationBase
{
    private UILabel InfoLabel;
    private GameObject UpdateBtn;
    private GameObject CancelBtn;
    private string updateUrl = string.Empty;

    public override string NotificationName
    {
        get { return NotificationType.VersionPromptView; }
    }

    public override void OnEscapeKeyBack()
    {
    }

    public override void OnInit()
    {
        base.OnInit();
        InfoLabel = transform.Find("Bg/Info_Text").GetComponent<UILabel>();
        UpdateBtn = transform.Find("Bg/Update_Btn").gameObject;
        CancelBtn = transform.Find("Bg/Cancel_Btn").gameObject;
        UIEventListener.Get(UpdateBtn).onClick = OnUpdateClick;
        UIEventListener.Get(CancelBtn).onClick = OnCancelClick;
    }

    public static VersionPromptView OnShowVersionUpdate()
    {
        return NotificationManager.Instance.Add(NotificationType.VersionPromptView) as VersionPromptView;
    }

    /// <summary>
    /// info is the text shown, param the update address; cmd tells whether the update is a must.
    /// </summary>
    public void VersionUpdatLabelShow(string info, string param, eumCALLGAMEUICMD cmd)
    {
        InfoLabel.text = info.TrimEnd('\0');
        updateUrl = param;
        CancelBtn.SetActive(cmd != eumCALLGAMEUICMD.eumCallGameUICmdMustUpdate && cmd != eumCALLGAMEUICMD.eumCallGameUICmdInrMustUpdate);
    }

    private void OnUpdateClick(GameObject go)
    {
        if (!string.IsNullOrEmpty(updateUrl))
        {
            Apollo.IApolloCommonService service = Apollo.IApollo.Instance.GetService(Apollo.ApolloServiceEnum.COMMON) as Apollo.IApolloCommonService;
            service.OpenUrl(updateUrl);
        }
    }

    private void OnCancelClick(GameObject go)
    {
        NotificationManager.Instance.Remove(NotificationName, false);
    }
}
