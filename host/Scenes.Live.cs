namespace Host
{
    /// <summary>
    /// The live screens' prefabs: a row of the live lists (BroadcastView's grid) and a line
    /// of the live discussion.
    /// </summary>
    public static partial class Scenes
    {
        static readonly string[][] LivePrefabs =
        {
            new[] { "Prefabs/TelecastCell", "BroadCellView" },
            // A line of the live discussion (the room's lines show in Prefabs/TelWord too).
            new[] { "Prefabs/DiscussWord", "word=UIRichLabel", "ChatItem" },
        };
    }
}
