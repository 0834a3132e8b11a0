/*
 * Shows one friend mail row. SetFriendMail finds child objects by path, switches the row to its
 * friend layout, starts loading the head image and fills the labels from the message. OnClick
 * builds a MailItemInfo from the stored message ID and passes it, together with this row, to
 * MailView's OnFriendMailReader.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class MailItem : EventView
{
    public RenviNor.MsgInfo info;
    GameObject Friend;
    GameObject mSprite;
    UITexture Head;
    UISprite diamond;
    UILabel count;
    UILabel Title;
    UILabel list;
    UILabel Time;
    public MailItem()
    {

    }
    public void SetFriendMail(RenviNor.MsgInfo msg)
    {
        info = msg;
        // Every looked-up child path must exist under this row's transform.
        Friend = base.transform.Find("Friend").gameObject as GameObject;
        mSprite = base.transform.Find("Sprite").gameObject as GameObject;
        mSprite.SetActive(false);
        Friend.SetActive(true);

        Head = Friend.transform.FindChild("head").GetComponent<UITexture>();
        diamond = base.transform.Find("diamondBg/diamond").GetComponent<UISprite>();
        count = base.transform.Find("diamondBg/diamond/count").GetComponent<UILabel>();
        Title = base.transform.Find("Title").GetComponent<UILabel>();
        list = base.transform.Find("list").GetComponent<UILabel>();
        Time = base.transform.Find("Time").GetComponent<UILabel>();

        diamond.spriteName = "2";
        diamond.transform.localPosition = new Vector3(0, 3, 0);

        AsyncImageDownload.CreateSingleton().SetAsyncImage(msg.Sketch, Head);
        Title.text = msg.NickName;
        Time.text = msg.Time;
        list.text = msg.MsgContext;
        count.text = string.Empty;
    }

    void OnClick()
    {
        MailItemInfo info = new MailItemInfo();
        // The local info shadows the field, so this.info is needed to reach the message stored by
        // SetFriendMail.
        info.id = this.info.MsgID;
        MailView._intance.OnFriendMailReader(info, this, true);
    }


}
