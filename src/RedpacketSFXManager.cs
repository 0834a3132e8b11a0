// **********************************************************
// 红包特效管理类
// **********************************************************
using UnityEngine;
using sellalia;


/// <summary>
/// Singleton that shows an animated notification for broadcast red packets whose amount reaches
/// threshold `a`.
/// </summary>
public class RedpacketSFXManager : SingletonBase<RedpacketSFXManager> {

    private RedPacketAnimationView view;
	
    public long a = 100000000;
    public long b = 1000000000;

    public void RegisterNetMessageCallback()
    {
        SingletonBase<BroadChatManager>.instance.GetBroadChatInfo().OnReceiveRedPacket += onReceiveRedPacket;
    }

    private void onReceiveRedPacket(ChatInfo info)
    {
        // At or above 100000000, the first qualifying packet creates the view and later ones reuse
        // it with new data.
        if (info.redPacketMoney >= a) {
            if (null == view) {
                view = NotificationManager.Instance.Add("RedPacketAnimationPanel") as RedPacketAnimationView;
            }
            view.setData(info);
        }
    }

    /// <summary>
    /// Clears the reference after removal so the next qualifying packet creates the view again.
    /// </summary>
    public void StopView()
    {
        NotificationManager.Instance.Remove("RedPacketAnimationPanel", false);
        view = null;
    }

}
