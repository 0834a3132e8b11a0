/// <summary>
/// Kind of a PC-server chess book.
/// </summary>
public enum PCChessBookType
{
    SJJ,
    YYS,
    BS,
    DS,
    JJ,
    ZB
}
