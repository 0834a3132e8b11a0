/// <summary>
/// Target of a link share.
/// </summary>
public enum LinkShareType
{
    WEIXIN,
    WEIXIN_FRIEND,
    QZONE,
    QQ_FRIEND
}
