namespace Host
{
    /// <summary>
    /// The live screens' prefabs: a row of the live lists (BroadcastView's grid) and a line
    /// of the live discussion, the bet panel and the
    /// user's bets.
    /// </summary>
    public static partial class Scenes
    {
        static readonly string[][] LivePrefabs =
        {
            new[] { "Prefabs/TelecastCell", "BroadCellView" },
            // A line of the live discussion (the room's lines show in Prefabs/TelWord too).
            new[] { "Prefabs/DiscussWord", "word=UIRichLabel", "ChatItem" },
            // The bet panel's list of a stage's backers, and the user's bets.
            new[] { "UIPrefabs/GuessPanel", "All/bg/rank/Scroll View=UIPanel", "All/bg/rank/Scroll View/Grid=FriendWrapContent", "GuessPanel" },
            new[] { "UIPrefabs/MyGuessView", "ScrollViewRoot=UIPanel", "ScrollViewRoot/Grid=FriendWrapContent", "HistoryGuessScrollViewRoot/Grid=FriendWrapContent", "MyGuessView" },
        };
    }
}
