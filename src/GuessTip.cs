/*
 * Shows a short banner naming the white and black players, slides it in and removes it again.
 * OnInit caches the labels, the tween and the click handler, and OnShow raises the panel above
 * every other panel before playing the slide. The banner closes in one of two ways: a click closes
 * it at once and opens MyGuessView, and Update closes it with the reverse slide after 10 seconds.
 * TipShow only fills in the two names.
 */
using UnityEngine;
using sellalia;
using System.Collections.Generic;

public class GuessTip : NotificationBase 
{
    TweenPosition TP;
    UILabel W;
    UILabel B;
    /// <summary>
    /// IsPlay and IsPlayTime form the auto-close timer, which only counts while the banner is
    /// showing.
    /// </summary>
    bool IsPlay = false;
    float IsPlayTime = 0f;
    UIPanel panel;
    /// <summary>
    /// This counter is separate from the auto-close timer and is never reset by showing or closing.
    /// </summary>
    float time = 0f;


    public override string NotificationName
    {
        get { return "GuessTip"; }
    }

    //按键返回
    public override void OnEscapeKeyBack()
    {
    }

    public override void OnInit()
    {
        base.OnInit();
        panel = GetComponent<UIPanel>();
        W = transform.Find("Container/Tip/W/WLabel").GetComponent<UILabel>();
        B = transform.Find("Container/Tip/B/BLabel").GetComponent<UILabel>();
        TP = transform.Find("Container/Tip").GetComponent<TweenPosition>();
        UIEventListener.Get(transform.Find("Container/Tip").gameObject).onClick = ClickGuess;
    }

    public override void OnReset()
    {
        base.OnReset();
    }

    public override void OnShow()
    {
        base.OnShow();
        IsPlay = true;
        IsPlayTime = 0;

        // GetMaxDepth includes this panel itself, so if the panels have depths 3 and 7, this panel
        // becomes 8.
        panel.depth = GetMaxDepth() + 1;
        TP.from = Vector3.zero;
        TP.to = new Vector3(0, -80, 0);

        // A deferred close registers a removal on onFinished, so clearing it here stops that
        // removal from firing when the new forward slide ends.
        TP.onFinished.Clear();
        TP.ResetToBeginning();
        TP.PlayForward();
    }

    void ClickGuess(GameObject go)
    {
        closeGuessTip(true);
        SingletonBase<UIManager>.instance.Open("MyGuessView");
    }

    /// <summary>
    /// With immediate set, the notification is removed now; otherwise it is removed when the
    /// reverse slide finishes.
    /// </summary>
    void closeGuessTip(bool immediate=true)
    {
        TP.PlayReverse();
        IsPlay = false;
        IsPlayTime = 0;
        if (immediate)
        {
            NotificationManager.Instance.Remove(NotificationName, false);
        }
        else
        {
            // EventDelegate.Set replaces the existing delegates, so only one removal is ever
            // queued.
            EventDelegate.Set(TP.onFinished, delegate
            {
                NotificationManager.Instance.Remove(NotificationName, false);
            });
        }
    }

    public void TipShow(proto.MyBetResultResponse Response)
    {
        W.text = Response.white_info.username;
        B.text = Response.black_info.username;
    }

    /// <summary>
    /// Returns 0 when no panel exists or when no panel has a positive depth.
    /// </summary>
    private int GetMaxDepth()
    {
        int depth = 0;

        UIPanel[] UIPanels = FindObjectsOfType<UIPanel>();

        for (int i = 0; i < UIPanels.Length; i++)
        {
            if (depth < UIPanels[i].depth)
            {
                depth = UIPanels[i].depth;
            }
        }
        return depth;
    }

    void Update()
    {
        time += Time.deltaTime;
        // Every 20 seconds the banner sets this FriendData flag, whether or not it is showing.
        if (time > 20)
        {
            SingletonBase<FriendData>.instance.isDelorAddFriend = true;
            time = 0;
        }
        if (IsPlay)
        {
            IsPlayTime += Time.deltaTime;
            // closeGuessTip clears IsPlay, so the timed close runs once per show.
            if (IsPlayTime > 10)
            {
                closeGuessTip(false);
            }
        } 
    }
}
