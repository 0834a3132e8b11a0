/// <summary>
/// Holds one comment record as a value type: identifiers for the comment, its parent and the game,
/// the author, title and text, the creation time, and device, network and platform details, plus
/// the buid, t, r, uin and sign strings. Every field is public and mutable, and the only behaviour
/// is the constructor, which copies each argument into the field of the same name.
/// </summary>
public struct BeeSupport
{
    //负载均衡身份标识
    public string buid;

    public string t;
    public string r;
    //data数据,评价详细信息
    public long entityId;//1次content的ID 
    public string commentId;//评论ID 
    public string parentCommentId;//父评论ID 
    public long orderId;//层级，暂时无效用 
    public string gid;//游戏ID 
    public long type;//类型，此为手机围棋类型ID 
    public string author;//作者昵称 
    public long createTime;//评论创建时间 
    public string title;//标题 
    public string content;//评论内容 
    public string GameVersion;//游戏版本 
    public string DeviceName;//机型ID 
    public string APNTypeStr;//网络联通类型ID（例如，电信3G） 
    public string Platform;//操作系统类型,例如，Android2.2 
    public string uin;
    /// <summary>
    /// 机器类型（区分不同机型）： 
    ///  IOS:	iPad/iPhone 
    ///  Android:	pad/phone 
    /// </summary>
    public string LandType;
    public string SystemVersion;//系统版本 
    public string sign;

    /// <summary>
    /// A C# struct constructor has to assign every field before it returns, so each parameter is
    /// copied across. A BeeSupport created with default instead leaves the strings null and the
    /// longs 0.
    /// </summary>
    public BeeSupport(string buid, string t, string r, long entityId, string commentId, string parentCommentId, long orderId, string gid, long type
            , string author, long createTime, string title, string content, string GameVersion, string DeviceName, string APNTypeStr, string Platform, string uin, string LandType, string SystemVersion, string sign)
    {
        this.buid = buid;
        this.t = t;
        this.r = r;
        this.entityId = entityId;
        this.commentId = commentId;
        this.parentCommentId = parentCommentId;
        this.orderId = orderId;
        this.gid = gid;
        this.type = type;
        this.author = author;
        this.createTime = createTime;
        this.title = title;
        this.content = content;
        this.GameVersion = GameVersion;
        this.DeviceName = DeviceName;
        this.APNTypeStr = APNTypeStr;
        this.Platform = Platform;
        this.APNTypeStr = APNTypeStr;
        this.uin = uin;
        this.LandType = LandType;
        this.SystemVersion = SystemVersion;
        this.sign = sign;
    }
}
