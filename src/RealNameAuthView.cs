using UnityEngine;

/// <summary>
/// The real-name notice ("RealNameAuth") that the hall shows a player once; its button closes it.
/// </summary>
public class RealNameAuthView : NotificationBase
{
    public override string NotificationName
    {
        get { return NotificationType.RealNameAuth; }
    }

    public override void OnEscapeKeyBack()
    {
        Close(null);
    }

    public override void OnInit()
    {
        base.OnInit();
        UIEventListener.Get(transform.Find("Bg/Confirm_Btn").gameObject).onClick = Close;
    }

    private void Close(GameObject go)
    {
        NotificationManager.Instance.Remove(NotificationName, false);
    }
}
