/// <summary>
/// 封神好友房管理类
/// </summary>
public class FriendRoomListManager : SingletonBase<FriendRoomListManager>
{
    public int key;
    /// <summary>
    /// This is the page size for one fetch. It is public and not const, so other code can change it
    /// at runtime.
    /// </summary>
    public int STEPNUM = 15;//一次拉取的数量
    /// <summary>
    /// The field is static, so every instance shares one cache.
    /// </summary>
    static FetchDataList OnFlist;
    public FriendRoomListManager()
    {

    }
    /// <summary>
    /// 获取好友房数据
    /// </summary>
    public FetchDataList GetFetchDateList()
    {
        // The cache is created on first use, and every later call returns that same object.
        if (OnFlist == null)
        {
            OnFlist = new FetchDataList();
        }
        return OnFlist;
    }
}
