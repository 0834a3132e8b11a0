/*
 * Shows one chat message either as the local player's bubble on the right or as the other player's
 * bubble on the left. Only one side is active at a time.
 */
using UnityEngine;

public class NegoTalkitem : MonoBehaviour
{
    GameObject OtherTalk;
    UITexture OtherHead;
    UILabel OtherContent;
    GameObject MyTalk;
    UITexture MyHead;
    UILabel MyContent;
    void Awake()
    {
        // The child paths must match the prefab. If a path is missing, Find returns null and Awake
        // throws.
        OtherTalk = transform.Find("left").gameObject;
        OtherHead = transform.Find("left/head").GetComponent<UITexture>();
        OtherContent = transform.Find("left/content").GetComponent<UILabel>();

        MyTalk = transform.Find("right").gameObject;
        MyHead = transform.Find("right/head").GetComponent<UITexture>();
        MyContent = transform.Find("right/content").GetComponent<UILabel>();
    }

    void Start()
    {

    }

    public void ShowTalkInfo(ChatRspData chatData)
    {
        // Own messages use the head picture of view seat 0. Any other sender is shown with view
        // seat 1's picture, whoever actually sent it.
        if (PlayerDataMgr.GetInstance().GetSelfPlayerId() == chatData.iSrcPlayerId)
        {
            MyTalk.SetActive(true);
            OtherTalk.SetActive(false);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(0).headPicUrl, MyHead);
            MyContent.text = chatData.messageBody;
        }
        else
        {
            OtherTalk.SetActive(true);
            MyTalk.SetActive(false);
            AsyncImageDownload.CreateSingleton().SetAsyncImage(PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx(1).headPicUrl, OtherHead);
            OtherContent.text = chatData.messageBody;
        }
    }
}
