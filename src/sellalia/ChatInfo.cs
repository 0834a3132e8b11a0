namespace sellalia
{
    /// <summary>
    /// The chat line as the sellalia code names it (sellalia.ChatInfo.Type ...); it is the global
    /// ChatInfo.
    /// </summary>
    public class ChatInfo : global::ChatInfo
    {
    }
}
