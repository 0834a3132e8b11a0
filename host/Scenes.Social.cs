namespace Host
{
    /// <summary>
    /// The screens of friends, profiles, study, the guide, settings and feedback.
    /// </summary>
    public static partial class Scenes
    {
        static readonly string[][] SocialPrefabs =
        {
            // The settings panel's tab buttons each hold their selection mark as first child.
            new[] { "UIPrefabs/SystemSeting", "BackGround/BG/changeBtnBg/GlobalSprite/Select=UISprite",
                "BackGround/BG/changeBtnBg/PlayerSprite/Select=UISprite", "BackGround/BG/changeBtnBg/WatchSprite/Select=UISprite", "SettingView" },
            // The feedback panel: its buttons and the input for the text.
            new[] { "UIPrefabs/FeedBackPanel", "BackGround/CloseButton=UIButton", "BackGround/SendButton=UIButton", "BackGround/Input=UIInput", "FeedBackView" },
            // A row of the friend screen's lists: a request row shows its FriendInvite buttons.
            new[] { "Prefabs/FriendItem", "FriendInvite!" },
        };
    }
}
