using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// The result panel of a game (GameView's CombatResult). Its share button sends a picture of the
/// screen as it shows the result to the space of the platform the player's account is on (QQ zone
/// or WeChat moments, as ApolloCommon.GetSharePlat finds), once a result: the button stays off until
/// GameView's ShareOnce(null, true) at the next result. A guest cannot share.
/// </summary>
public class CombatResultPannel : MonoBehaviour
{
    public static CombatResultPannel Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// The share button's click.
    /// </summary>
    public void ShareResult()
    {
        if (PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.LoginByGuest || PlayerLoginDataMgr.GetInstance().GetLoginType() == LoginType.NULL)
        {
            MessageBox.ShowBox(GameView.Instance.transform.parent.gameObject, "提示", "您当前登录的是游客状态，不能分享哦！");
            return;
        }
        // 2 is QQ, 1 WeChat (the app installed); 0 leaves nothing to share on.
        int plat = ApolloCommon.GetSharePlat();
        if (plat == 0)
        {
            return;
        }
        ShareOnce(null, false);
        StartCoroutine(CaptureAndShare(plat == 2 ? 1 : 3));
    }

    /// <summary>
    /// go is the share button (null: the result's own); state turns it on or off.
    /// </summary>
    public void ShareOnce(GameObject go, bool state)
    {
        (go != null ? go : transform.Find("ShareBtn/ShareButtn").gameObject).GetComponent<UIButton>().enabled = state;
    }

    /// <summary>
    /// The screen is read once the frame is drawn, into the share folder under the name AppData
    /// keeps; SNSShareCommand sends that file (type 1 to QQ zone, 3 to WeChat moments).
    /// </summary>
    IEnumerator CaptureAndShare(int shareType)
    {
        yield return new WaitForEndOfFrame();
        Texture2D picture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        picture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        picture.Apply();
        SingletonBase<AppData>.instance.SetSnsName(DateTime.Now.Ticks + ".png");
        File.WriteAllBytes(FileManager.GetSNSShareFilePath() + SingletonBase<AppData>.instance.GetSnsName(), picture.EncodeToPNG());
        GetComponentInParent<GameRoot>().context.dispatcher.Dispatch(GameCommandEvent.SNSShare, shareType);
    }
}
