/*
 * A floating tip is a timed box of type Tip with no result or change callback, keeping only the
 * timeout callback.
 */
using UnityEngine;

/// <summary>
/// 飘字
/// </summary>
public class TipBox : TimerBox
{
    public TipBox(string title = "", string content = "", onTimerCallBack ontimeout = null, int Millisecond = 0)
        : base(null, BaseBox.EnumBoxType.Tip, title, content, null, ontimeout, Millisecond)
    { }
}
