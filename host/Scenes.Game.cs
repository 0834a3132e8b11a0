namespace Host
{
    /// <summary>
    /// The screens of a game: the matching panel over the room scene (with the friend room's rule
    /// panel, which the matching panel reaches through its Instance).
    /// </summary>
    public static partial class Scenes
    {
        static readonly string[][] GamePrefabs =
        {
            new[] { "NotificationPrefabs/nCombatMatching",
                // The rule buttons each hold their icon as first child.
                "PlayTogether/Rule/Line/left/icon=UISprite", "PlayTogether/Rule/Line/right/icon=UISprite", "PlayTogether/Rule/CountTime/left/icon=UISprite",
                "PlayTogether/Rule/CountTime/right/icon=UISprite", "PlayTogether/Rule/ReadTime/left/icon=UISprite", "PlayTogether/Rule/ReadTime/right/icon=UISprite",
                "PlayTogether/Rule/Countdown/left/icon=UISprite", "PlayTogether/Rule/Countdown/right/icon=UISprite", "PlayTogether/Rule/handicap/left/icon=UISprite",
                "PlayTogether/Rule/handicap/right/icon=UISprite",
                // The three negotiation clocks.
                "PlayTogether/xieshang/negotiate/c1=UISprite", "PlayTogether/xieshang/negotiate/c2=UISprite", "PlayTogether/xieshang/negotiate/c3=UISprite",
                // The rule shows when a rule is offered (ShowRule), the 9/13-line rule box when
                // matching (Matching), the AI panel in an AI room (Start).
                "PlayTogether/Rule!", "9luOr13luRule!", "RenJi!", "PlayTogether=FriendGameReadyView",
                // The rule's arrows: left steps the setting down, right up.
                "PlayTogether/Rule/Line/left>Less(Line)", "PlayTogether/Rule/Line/right>Add(Line)", "PlayTogether/Rule/CountTime/left>Less(CountTime)",
                "PlayTogether/Rule/CountTime/right>Add(CountTime)", "PlayTogether/Rule/ReadTime/left>Less(ReadTime)", "PlayTogether/Rule/ReadTime/right>Add(ReadTime)",
                "PlayTogether/Rule/Countdown/left>Less(Countdown)", "PlayTogether/Rule/Countdown/right>Add(Countdown)", "PlayTogether/Rule/handicap/left>Less(Handicap)",
                "PlayTogether/Rule/handicap/right>Add(Handicap)", "NCombatMatchingView" },
        };
    }
}
