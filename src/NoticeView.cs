/*
 * Shows a notice popup from an Apollo notice and closes it when the confirm button is pressed.
 * Start wires the button, NoticeShowInfo fills the labels, and ConfirmClick stores the time of
 * confirmation, may open the newcomer tip, and destroys the popup.
 */
using UnityEngine;


public class NoticeView : MonoBehaviour
{
    GameObject ConfirmBtn;
    public XmlSetting setXml;
    GameObject WxLogin;
    GameObject QqLogin;

    void Start()
    {

        setXml = XmlSetting.GetInstance();
        // Requires a child named ConfirmButton that has a UIButton component.
        ConfirmBtn = transform.Find("ConfirmButton").gameObject;

        EventDelegate.Add(ConfirmBtn.GetComponent<UIButton>().onClick, ConfirmClick);

    }

    UILabel titleMsg;
    UILabel contentMsg;
    UITexture contentUrl;
    public void NoticeShowInfo(Apollo.ApolloNoticeInfo info)
    {
        // Only the first DataList entry is used, so the list must contain at least one item.
        Log.Info("___info MsgTitle__" + info.DataList[0].MsgTitle + "___info MsgContent__" + info.DataList[0].MsgContent);
        // Title and Content are looked up again on each call.
        titleMsg = transform.Find("Title").GetComponent<UILabel>();
        contentMsg = transform.Find("Content").GetComponent<UILabel>();
        if (info.DataList[0].ContentType == Apollo.APOLLO_NOTICE_CONTENTTYPE.APO_CONTENTTYPE_TEXT)
        {
            titleMsg.gameObject.SetActive(true);
            contentMsg.gameObject.SetActive(true);
            // contentUrl is null-checked before use because the view may not have it.
            if (contentUrl != null)
                contentUrl.gameObject.SetActive(false);

            titleMsg.text = info.DataList[0].MsgTitle;
            contentMsg.text = info.DataList[0].MsgContent;
        }
        else if (info.DataList[0].ContentType == Apollo.APOLLO_NOTICE_CONTENTTYPE.APO_CONTENTTYPE_IMAGE)
        {
            titleMsg.gameObject.SetActive(false);
            contentMsg.gameObject.SetActive(false);
            if (contentUrl != null)
                contentUrl.gameObject.SetActive(true);

            if (info.DataList[0].ContentUrl != null && contentUrl != null)
            {
            }
        }

    }

    void ConfirmClick()
    {
        // Records the current local time as "yyyy-MM-dd HH:mm:ss" together with a true flag before
        // the popup closes.
        setXml.SetNoticeTip(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), true);
        if (setXml.m_bnewComerTip)
        {
            UIRoot root = GameObject.FindObjectOfType<UIRoot>();
            GameObject prefab = (GameObject)Resources.Load("Prefabs/newComerTip");

            // The tip is added as a child of the UIRoot, so it stays after this popup is
            // destroyed.
            GameObject newComerTip = NGUITools.AddChild(root.transform.gameObject, prefab);
        }

        GameObject.DestroyImmediate(this.gameObject);

    }
}
