/*
 * Queues incoming red packet chat entries and shows them one at a time, using one of two animation
 * items chosen by amount. setData enqueues and calls playNext, which starts nothing while
 * isPlaying is set. Each item's finish callback clears the flag and calls playNext again. When
 * playNext finds the queue empty, it asks RedpacketSFXManager to stop the view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 红包动画界面
/// </summary>
public class RedPacketAnimationView : NotificationBase
{
    RedPacketAnimationItem rocketItem;
    RedPacketAnimationItem carItem;

    Queue<ChatInfo> dataList = new Queue<ChatInfo>();

    /// <summary>
    /// Blocks a second animation while one runs; onAnimationFinished and OnReset clear it.
    /// </summary>
    bool isPlaying = false;

    public override string NotificationName
    {
        get { return "RedPacketAnimationPanel"; }
    }

    public override void OnEscapeKeyBack() { }

    public override void OnInit()
    {
        base.OnInit();
        rocketItem = transform.Find("rocketAni").GetComponent<RedPacketAnimationItem>();
        // The rocket splits 15 over 2 passes and the car runs 5 in a single pass; both report to
        // the same finish handler.
        rocketItem.init(RedPacketAnimationItem.ItemType.Rocket, 15, onAnimationFinished, 2);
        carItem = transform.Find("carAni").GetComponent<RedPacketAnimationItem>();
        carItem.init(RedPacketAnimationItem.ItemType.Car, 5, onAnimationFinished);
    }

    public override void OnReset()
    {
        base.OnReset();
        carItem.gameObject.SetActive(false);
        rocketItem.gameObject.SetActive(false);
        // The queue is left untouched, so entries queued before a reset stay pending.
        isPlaying = false;
    }

    public void setData(ChatInfo info)
    {
        dataList.Enqueue(info);
        playNext();
    }

    void playNext()
    {
        if (dataList.Count > 0)
        {
            if (!isPlaying)
            {
                ChatInfo data = dataList.Dequeue();
                // Amounts at or above b get the rocket, those at or above a the car,
                // smaller ones are dropped without animation and the next is tried.
                if (data.redPacketMoney >= RedpacketSFXManager.instance.b)
                {
                    isPlaying = true;
                    rocketItem.play(data);
                }
                else if (data.redPacketMoney >= RedpacketSFXManager.instance.a)
                {
                    isPlaying = true;
                    carItem.play(data);
                }
                else
                {
                    isPlaying = false;
                    playNext();
                }
            }
        }
        else
        {
            // Reached only after a finish or after a small-amount drop, since setData enqueues
            // before it calls playNext.
            RedpacketSFXManager.instance.StopView();
        }
    }

    void onAnimationFinished(RedPacketAnimationItem item)
    {
        isPlaying = false;
        playNext();
    }
}
