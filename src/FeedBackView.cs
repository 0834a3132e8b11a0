using UnityEngine;

/// <summary>
/// The feedback panel ("FeedBackPanel", opened by SettingView); its close button goes back as the back key does.
/// </summary>
public class FeedBackView : UIBase
{
    public override string UIName
    {
        get { return "FeedBackPanel"; }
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
