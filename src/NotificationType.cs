/// <summary>
/// String names that identify notifications; most match their identifier, but RedPacketAnimation
/// maps to "RedPacketAnimationPanel" and Register to lowercase "register", so compare against the
/// constant's value, not the field name.
/// </summary>
public class NotificationType
{
    public const string BetResult = "BetResult";
    public const string ChangeUserName = "ChangeUserName";
    public const string ClientExeBox = "ClientExeBox";
    public const string ConfirmSelect = "ConfirmSelect";
    public const string FriendInviteListBox = "FriendInviteListBox";
    public const string GuessTip = "GuessTip";
    public const string LogoutBox = "LogoutBox";
    /// <summary>
    /// Starts with a lowercase n, exactly as its identifier does.
    /// </summary>
    public const string nCombatMatching = "nCombatMatching";
    public const string OnlineFriendsBox = "OnlineFriendsBox";
    public const string OnlyOneBox = "OnlyOneBox";
    public const string RealNameAuth = "RealNameAuth";
    public const string RedPacketAnimation = "RedPacketAnimationPanel";
    public const string Register = "register";
    public const string SharePicBG = "SharePicBG";
    public const string UIMessageBox = "UIMessageBox";
    public const string UserExitPanel = "UserExitPanel";
    public const string VersionPromptView = "VersionPromptView";
}
