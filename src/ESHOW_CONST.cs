/// <summary>
/// Sub kinds of a broadcast show.
/// </summary>
public enum ESHOW_CONST
{
    ESHOW_CONST_SUB_LIVE = 1
}
