using UnityEngine;

/// <summary>
/// The feedback panel ("FeedBackPanel", opened by SettingView): the text written in its input is
/// sent as feedback through GlobalView (SendFeedBackCommand); GlobalMeditor shows the answer. Its
/// close button goes back as the back key does.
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
        UIEventListener.Get(transform.Find("BackGround/SendButton").gameObject).onClick = go => OnSendButtonClick();
    }

    private void OnSendButtonClick()
    {
        GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.SendFeedBackReq, transform.Find("BackGround/Input").GetComponent<UIInput>().value);
    }
}
