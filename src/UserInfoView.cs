using UnityEngine;

/// <summary>
/// The player profile panel ("UserInfo"), that UserInfoData.ShowUserInfo opens once the personal
/// info service has answered: the name, game id, grade, record and friend kind of
/// UserInfoData.user, filled on every open.
/// </summary>
public class UserInfoView : UIBase
{
    public override string UIName
    {
        get { return UIType.UserInfo; }
    }

    public override void OnEscapeKeyBack()
    {
        UIManager.instance.Back();
    }

    public override void OnInit()
    {
        UIEventListener.Get(transform.Find("BackGround/CloseButton").gameObject).onClick = go => OnEscapeKeyBack();
        UIEventListener.Get(transform.Find("BackGround/DeleteButton").gameObject).onClick = go => DeleteFriendClick();
    }

    /// <summary>
    /// Deletes the friend whose profile this is (operation 3, sent by the player) and closes the
    /// panel; GlobalView.OnOperateFriendRsp refreshes the list on screen.
    /// </summary>
    private void DeleteFriendClick()
    {
        User user = SingletonBase<UserInfoData>.instance.user;
        GlobalView.Instance.dispatcher.Dispatch(GlobalViewEvent.OperateFriendReq, new OperateFriend(3, PlayerLoginDataMgr.GetInstance().GetLoginDataUin(),
            (uint)ApolloCommon.GetApolloLoginInfo().AccountType, user.gameuin, 0, 3));
        OnEscapeKeyBack();
    }

    public override void OnReset()
    {
        User user = SingletonBase<UserInfoData>.instance.user;
        transform.Find("BackGround/Name").GetComponent<UILabel>().text = user.userName;
        transform.Find("BackGround/GameId").GetComponent<UILabel>().text = user.gameuin.ToString();
        transform.Find("BackGround/Grade").GetComponent<UILabel>().text = UIHelper.GetGradeString(user.level);
        transform.Find("BackGround/Record").GetComponent<UILabel>().text = user.totalwin + "胜" + user.totallost + "负";
        transform.Find("BackGround/FriendType").GetComponent<UILabel>().text = user.friendtypestr;
        transform.Find("BackGround/DeleteButton").gameObject.SetActive(user.friendtype != 0);
    }
}
