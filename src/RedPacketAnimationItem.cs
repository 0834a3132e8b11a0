/*
 * Plays one red packet banner: a tweened child with a label naming the sender and amount, over a
 * clickable background. init wires the children once. play fills the label and starts a run of
 * tween passes. Each tween finish counts one pass down until the item hides itself and reports
 * through the finish callback, and a click during the run asks RedpacketData to grab the packet
 * shown.
 */
using UnityEngine;
using System;

public class RedPacketAnimationItem : MonoBehaviour
{
    public enum ItemType
    {
        Rocket = 0,
        Car = 1,
    }

    ItemType itemtype = ItemType.Rocket;
    ChatInfo data = null;

    TweenPosition module;
    UILabel label;

    Action<RedPacketAnimationItem> onItemPlayFinished;

    /// <summary>
    /// Passes still to run in the current play; play sets it from replayCount and each tween finish
    /// decrements it.
    /// </summary>
    int tmpCount = 0;
    int replayCount = 1;

    public void init(ItemType type, float duration, Action<RedPacketAnimationItem> onFinished, int playCount = 1)
    {
        itemtype = type;
        replayCount = playCount;
        UIEventTrigger background = transform.Find("background").GetComponent<UIEventTrigger>();
        EventDelegate.Set(background.onClick, onClickAnimation);

        module = transform.Find("module").GetComponent<TweenPosition>();
        module.SetOnFinished(onModuleMoveFinished);
        // The total duration is split across passes so the whole run lasts duration: 15 with
        // playCount 2 gives 7.5 per pass.
        module.duration = duration / playCount;

        onItemPlayFinished = onFinished;
        label = transform.Find("module/Label").GetComponent<UILabel>();
        label.text = string.Empty;
    }

    void onModuleMoveFinished()
    {
        tmpCount--;
        // play starts the first pass before any check, so a replayCount of 0 or 1 still gives
        // exactly one pass.
        if (tmpCount <= 0)
        {
            gameObject.SetActive(false);
            label.text = string.Empty;
            if (onItemPlayFinished != null)
            {
                onItemPlayFinished(this);
            }
        }
        else
        {
            playAgain();
        }
    }

    public void play(ChatInfo info)
    {
        data = info;
        label.text = string.Format("{0}发了{1}红包", data.m_chatPlayerInfo.szNick, StringHelper.FormatMoneyWithSuffix(data.redPacketMoney, false));

        tmpCount = replayCount;
        playAgain();
    }

    void playAgain()
    {
        gameObject.SetActive(true);
        // Rewinding before PlayForward makes every pass start from the tween's beginning position.
        module.ResetToBeginning();
        module.PlayForward();
    }

    void onClickAnimation()
    {
        // Uses the ChatInfo from the latest play call.
        RedpacketData.instance.GrabRedFirst(data.redPacketID, data.redPacketRoomid);
    }
}
