using UnityEngine;
using strange.extensions.mediation.impl;
using RenviNor;

/// <summary>
/// The online friends box ("OnlineFriendsBox") that GlobalView.ReqOnlineListExt opens while the
/// player waits in a friend room: one row per online friend of the answered page, whose invite
/// button invites that friend into the room. Its OnlineFriendsMeditor (OnlineFriendsContext,
/// made by the OnlineFriendsRoot on the same prefab) sends the invites and hands it the pages.
/// </summary>
public class OnlineFriendsView : EventView, INotificationBase
{
    public static OnlineFriendsView Instance;

    /// <summary>
    /// True while the player is inviting friends from this box.
    /// </summary>
    public bool isInvite;

    /// <summary>
    /// The row that each online friend gets a copy of (set in the editor): a Label with the
    /// friend's name and an Invite_Btn.
    /// </summary>
    public GameObject Item;

    private Transform Grid;

    public string NotificationName
    {
        get { return NotificationType.OnlineFriendsBox; }
    }

    public void OnEscapeKeyBack()
    {
        Close(null);
    }

    public void OnInit()
    {
        Instance = this;
        Grid = transform.Find("Bg/Grid");
        UIEventListener.Get(transform.Find("Bg/Close_Btn").gameObject).onClick = Close;
    }

    public void OnReset()
    {
    }

    public bool IsShow
    {
        get { return gameObject.activeSelf; }
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
        isInvite = true;
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    public void OnDelete()
    {
        if (IsShow)
        {
            OnHide();
        }
    }

    public void OnNetMessage()
    {
    }

    /// <summary>
    /// Shows the friends of the answered page that are online.
    /// </summary>
    public void ShowOnlineList(T2UMsgOnlineListExt msg)
    {
        for (int i = Grid.childCount - 1; i >= 0; i--)
        {
            Destroy(Grid.GetChild(i).gameObject);
        }
        if (msg.nResultID != 0 || msg.astPlayInfo == null)
        {
            return;
        }
        for (int i = 0; i < msg.iFriendNum && i < msg.astPlayInfo.Length; i++)
        {
            TPlayerInfoExt friend = msg.astPlayInfo[i];
            GameObject item = NGUITools.AddChild(Grid.gameObject, Item);
            item.name = "Item" + i;
            item.transform.Find("Label").GetComponent<UILabel>().text = System.Text.Encoding.UTF8.GetString(friend.stPlayerExData.szNick, 0, friend.stPlayerExData.nNickLen);
            UIEventListener.Get(item.transform.Find("Invite_Btn").gameObject).onClick = go => Invite(friend.dwUin);
        }
        Grid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Invites the friend into the friend room the player is in (showtype 10, the room's date id).
    /// </summary>
    private void Invite(uint uin)
    {
        DateInfo room = FriendRoomListView.curDateInfo;
        U2TMsgTransToClient invite = new U2TMsgTransToClient();
        invite.iClientType = -1;
        invite.iServiceTag = 0;
        invite.szTransparent = "0";
        invite.RecvUin = uin;
        invite.szMsg = CGIMaker.GetInviteCgiMake(SingletonBase<AppData>.instance.GetBoardSize(), room.nDateIDLen, 10, PlayerDataMgr.GetInstance().GetPlayerByViewSeatEx((int)ViewSeat.VS_BUTTON).nickName, room.szDateStr, room.szDateID);
        dispatcher.Dispatch(OnlineFriendsCommandEvent.InviteFriendReq, invite);
    }

    private void Close(GameObject go)
    {
        isInvite = false;
        NotificationManager.Instance.Remove(NotificationName, false);
    }
}
