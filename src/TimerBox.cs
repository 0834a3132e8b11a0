/*
 * Extends the normal box with a millisecond timer and two optional callbacks; a positive timer
 * makes it a timed box, and each Update call on such a box fires the change callback and then the
 * timeout callback.
 */
using UnityEngine;

/// <summary>
/// 定时提示框
/// </summary>
public class TimerBox : NormalBox
{
    public int timer;//以毫秒为单位,小于0为点击窗口才消失

    private onTimerCallBack m_ontimechang;
    private onTimerCallBack m_ontimeout;

    public TimerBox(BaseBox.onBoxResultDele oncallback = null, BaseBox.EnumBoxType BoxType = BaseBox.EnumBoxType.OKCancel, string title = "",
        string content = "", onTimerCallBack ontimechang = null, onTimerCallBack ontimeout = null, int Millisecond = 0)
            : base(oncallback, BoxType, title, content)
    {
        m_ontimechang = ontimechang;
        m_ontimeout = ontimeout;

        timer = Millisecond;
    }


    /// <summary>
    /// 判断是否是定时窗口
    /// </summary>
    /// <returns>如果是定时窗口则返回true</returns>
    public bool IsTimerBox()
    {
        // Zero and negative timers both count as untimed, e.g. timer 0 gives false and timer 1500
        // gives true.
        return timer <= 0 ? false : true;
    }



    /// <summary>
    /// 超时回调
    /// </summary>
    public void OnTimeOut()
    {
        // Both callbacks are optional, so a null delegate is skipped rather than invoked.
        if (m_ontimeout != null)
        {
            m_ontimeout();
        }
    }

    /// <summary>
    /// 时间改变回调(仅在定时框有效)
    /// </summary>
    public void OnTimerChang()
    {
        if (m_ontimechang != null)
        {
            m_ontimechang();
        }
    }

    private void Update()
    {
        //回调定时
        if (!IsTimerBox())
        {
            return;
        }
        OnTimerChang();
        OnTimeOut();
    }
}
