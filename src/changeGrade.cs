using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dan picker ("SelectGrade") that a new player sees before the first match, and that the
/// hall's grade button opens. ChangeGradeList holds the name of each dan by its value (0 is
/// 18级, 17 is 1级, 18 is 1段, 26 is 9段); the buttons under Bg/Grades are named by that value.
/// Confirm sends the chosen dan (HallViewEvent.SelectDan), and the hall shows the answer.
/// </summary>
public class changeGrade : UIBase
{
    public static changeGrade Instance;

    public List<string> ChangeGradeList = new List<string>();

    private int selectedDan = -1;
    private UILabel SelectedLabel;

    public override string UIName
    {
        get { return "SelectGrade"; }
    }

    public override void OnEscapeKeyBack()
    {
        Close();
    }

    void Awake()
    {
        Instance = this;
        for (int grade = 0; grade <= 26; grade++)
        {
            ChangeGradeList.Add(grade < 18 ? (18 - grade) + "级" : (grade - 17) + "段");
        }
    }

    void Start()
    {
        SelectedLabel = transform.Find("Bg/Selected").GetComponent<UILabel>();
        foreach (Transform button in transform.Find("Bg/Grades"))
        {
            int dan;
            if (int.TryParse(button.name, out dan))
            {
                UIEventListener.Get(button.gameObject).onClick = GradeClick;
            }
        }
        UIEventListener.Get(transform.Find("Bg/Confirm").gameObject).onClick = ConfirmClick;
        UIEventListener.Get(transform.Find("Bg/Close").gameObject).onClick = delegate(GameObject go) { Close(); };
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    void GradeClick(GameObject button)
    {
        selectedDan = int.Parse(button.name);
        SelectedLabel.text = ChangeGradeList[selectedDan];
    }

    /// <summary>
    /// 0 (18级) is the choice of a player who never learned Go.
    /// </summary>
    void ConfirmClick(GameObject button)
    {
        if (selectedDan < 0 || HallView.Instance == null)
        {
            return;
        }
        SelectDan data = new SelectDan();
        data.dan = selectedDan;
        data.drop = 0;
        data.neverlearned = selectedDan == 0 ? 1 : 0;
        HallView.Instance.dispatcher.Dispatch(HallViewEvent.SelectDan, data);
        Close();
    }

    void Close()
    {
        if (SingletonBase<UIManager>.instance.curOpenUI == (IUIBase)this)
        {
            SingletonBase<UIManager>.instance.Back();
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
