/// <summary>
/// Builds friend add and delete requests from the current user's uid and the other user's ID, and
/// shows a waiting ring whose OnRing handler always returns true. Each request is then sent wrapped
/// in a transit packet through sendLogicalPackage, and add requests turn on all three notice flags
/// by setting each to 1.
/// </summary>
public class RelationChainCommands : TransitCommands
{
    public RelationChainCommands(DotNetClient.NetConnection con) : base(con) { }


    public void AddFriendRequest(long id)
    {
        RalmevelLog.ShowLog("AddFriendRequest send");
        MessageBox.ShowRing(null, "TimerMun", 10, BaseBox.EnumBoxType.Ring, OnRing);
        proto.AddFriendRequest request = new proto.AddFriendRequest();
        request.uid = this.getUid();
        request.other_id = id;
        request.online_notice = 1;
        request.play_notice = 1;
        request.enterroom_notice = 1;

        this.sendLogicalPackage<proto.AddFriendRequest>(sellalia.MsgTypeID.MTID_CS_ADD_FRIEND, request);
    }

    public void DelFriendRequest(long id)
    {
        RalmevelLog.ShowLog("DelFriendRequest send");

        MessageBox.ShowRing(null, "TimerMun", 10, BaseBox.EnumBoxType.Ring, OnRing);
        proto.DeleteFriendRequest request = new proto.DeleteFriendRequest();
        request.uid = this.getUid();
        request.other_id = id;

        this.sendLogicalPackage<proto.DeleteFriendRequest>(sellalia.MsgTypeID.MTID_CS_DELETE_FRIEND, request);
    }
    private bool OnRing(BaseBox.EnumButtonClick result)
    {
        return true;
    }
}
