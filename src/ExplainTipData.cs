/*
 * Shows the explanation panel on top of the current window without hiding it, then broadcasts the
 * tip lists and title.
 */
using System.Collections.Generic;
using UnityEngine;


public class ExplainTipData : SingletonBase<ExplainTipData>
{
    private bool showRedTips = false;

    public void ShowTip(List<List<string>> strings, string Title)
    {
        SingletonBase<UIManager>.instance.Open("ExplainTipPanel", false);
        // The panel is opened first so that a freshly loaded panel registers its ShowExplain
        // listener in OnInit before this event is sent.
        SingletonBase<EventManager>.instance.Send(WEventType.ShowExplain, strings, Title);
    }
}
