/// <summary>
/// Whether the rank list shows the main page or the pulled (scrolled) page; stored as an int in AppData.
/// </summary>
public enum RankTypeShow
{
    MAIN,
    PULL
}
