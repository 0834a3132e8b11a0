using UnityEngine;

/// <summary>
/// The rank change shown after a ranked game: promotion (state true) or demotion, and by how many
/// grades. It is the UI panel UpDownShow; its close button goes back.
/// </summary>
public class UpDownView : UIBase
{
    private UILabel titleLabel;
    private UILabel gradeLabel;

    public override string UIName
    {
        get { return UIType.UpDownShow; }
    }

    public override void OnEscapeKeyBack()
    {
        ClickClose(null);
    }

    public override void OnInit()
    {
        base.OnInit();
        titleLabel = Find<UILabel>("Title");
        gradeLabel = Find<UILabel>("Grade");
        UIEventListener.Get(FindGameObject("Close")).onClick = ClickClose;
    }

    void ClickClose(GameObject go)
    {
        SingletonBase<UIManager>.instance.Back();
    }

    /// <summary>
    /// Opens the panel for a promotion (state true) or a demotion of GradeChange grades.
    /// </summary>
    public static void ShowUpDownView(bool state, int GradeChange)
    {
        UpDownView view = SingletonBase<UIManager>.instance.Open(UIType.UpDownShow, false) as UpDownView;
        if (view == null)
        {
            return;
        }
        view.titleLabel.text = state ? "升级" : "降级";
        view.gradeLabel.text = (state ? "+" : "-") + Mathf.Abs(GradeChange);
    }
}
