using UnityEngine;

/// <summary>
/// The notice ("ConfirmSelect") that tells the player the dan now set; its button closes it.
/// </summary>
public class ChangeGradeConfirmView : NotificationBase
{
    public UILabel ContentLabel;

    public override string NotificationName
    {
        get { return "ConfirmSelect"; }
    }

    public override void OnEscapeKeyBack()
    {
        Close();
    }

    public override void OnInit()
    {
        base.OnInit();
        ContentLabel = transform.Find("Bg/Content").GetComponent<UILabel>();
        EventDelegate.Add(transform.Find("Bg/Confirm_Btn").GetComponent<UIButton>().onClick, Close);
    }

    void Close()
    {
        NotificationManager.Instance.Remove(NotificationName);
    }
}
