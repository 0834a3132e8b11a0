/// <summary>
/// Chess-book list tabs; ChessBookListView parses the tab object's name into this enum.
/// </summary>
public enum ClickType
{
    Null,
    all,
    ai,
    person1,
    person2,
    shouchang,
    zuijin,
    zhiye,
    zhibo,
    jieshuo,
    myzhannei,
    jueyi,
    ainext,
    allnext
}
