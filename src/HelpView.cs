using UnityEngine;

/// <summary>
/// The help panel ("HelpPanel", opened by SettingView); its close button goes back as the back key does.
/// </summary>
public class HelpView : UIBase
{
    public override string UIName
    {
        get { return "HelpPanel"; }
    }

    public override void OnEscapeKeyBack()
    {
        UIManager.instance.Back();
    }

    public override void OnInit()
    {
        UIEventListener.Get(transform.Find("BackGround/CloseButton").gameObject).onClick = go => OnEscapeKeyBack();
    }
}
