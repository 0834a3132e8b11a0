/// <summary>
/// Where the setting page was opened from.
/// </summary>
public enum SettingStatus
{
    Global,
    Player,
    Watch
}
