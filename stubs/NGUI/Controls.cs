// Stand-in for NGUI's input controls (not NGUI itself): an input field, sliders and scroll bars,
// and a pop-up list keep their values and run their onChange / onSubmit lists as NGUI does.
using System.Collections.Generic;
using UnityEngine;

[StandIn]
public class UIInput : MonoBehaviour
{
    string mValue = "";
    UILabel mLabel;

    // 0: no limit.
    public int characterLimit;
    // The PlayerPrefs key that the typed text is kept under (set in the prefab).
    public string savedAs;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

    // The text typed in (cut to characterLimit); a change runs onChange.
    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (v == mValue) return;
            mValue = v;
            if (!string.IsNullOrEmpty(savedAs)) UnityEngine.PlayerPrefs.SetString(savedAs, v);
            if (mLabel != null) mLabel.text = v;
            EventDelegate.Execute(onChange);
        }
    }

    // The label that shows the text (a child label, made when the prefab lacks it); once asked
    // for, it follows the value.
    public UILabel label
    {
        get { return mLabel ?? (mLabel = GetComponentInChildren<UILabel>() ?? transform.Find("Label").GetComponent<UILabel>()); }
        set { mLabel = value; }
    }

    // The user confirms the text (the return key): runs onSubmit.
    public void Submit() { EventDelegate.Execute(onSubmit); }

    public override string Describe() { return "input: " + mValue; }
}

[StandIn]
public class UISlider : MonoBehaviour
{
    float mValue = 1f;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    // 0..1; a change runs onChange.
    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp(value, 0f, 1f);
            if (v == mValue) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }

    public override string Describe() { return "value " + mValue.ToString("0.##"); }
}

[StandIn]
public class UIScrollBar : UISlider
{
    // The visible part of the content, 0..1.
    public float barSize = 1f;
}

[StandIn]
public class UIPopupList : MonoBehaviour
{
    // The list whose onChange list is running.
    public static UIPopupList current;

    string mValue;
    bool mOpen;

    public List<string> items = new List<string>();
    public bool isLocalized;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    // The chosen item; a change runs onChange with current set to this list.
    public string value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value;
            mOpen = false;
            UIPopupList before = current;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = before; }
        }
    }

    public void AddItem(string text) { items.Add(text); }

    public void Clear() { items.Clear(); }

    // Opens the list: the screen dump shows its items; setting value chooses one and closes it.
    public void Show() { if (enabled && items.Count > 0) mOpen = true; }

    public override string Describe()
    {
        string d = (mValue ?? "") + (mOpen ? " {" + string.Join("|", items) + "}" : "");
        return d.Length > 0 ? d : null;
    }
}
