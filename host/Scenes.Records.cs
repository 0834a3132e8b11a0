namespace Host
{
    public static partial class Scenes
    {
        // The record screens: the move header of the replay's comment list (CommentView sizes its
        // first child to the label).
        static readonly string[][] RecordsPrefabs =
        {
            new[] { "Prefabs/TelHandnum", "Bg=UIWidget", "UIRichLabel" },
        };
    }
}
