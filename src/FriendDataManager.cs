using RenviNor;

/// <summary>
/// The friend requests (invitations) the player has received, as the last fetch returned them.
/// </summary>
public class FriendDataManager : SingletonBase<FriendDataManager>
{
	private BaseList<RequestInfo> m_friendInviteList = new BaseList<RequestInfo>();

	public BaseList<RequestInfo> GetFriendInviteList()
	{
		return m_friendInviteList;
	}
}
