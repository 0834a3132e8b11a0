/// <summary>
/// Broadcast list page: live broadcasts or games to watch.
/// </summary>
public enum ShowTypeKey
{
    BROADCAST,
    WATCHCHESS
}
