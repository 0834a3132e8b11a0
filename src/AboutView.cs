using UnityEngine;

/// <summary>
/// The about panel ("AboutPanel", opened by SettingView); its close button goes back as the back key does.
/// </summary>
public class AboutView : UIBase
{
    public override string UIName
    {
        get { return "AboutPanel"; }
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
