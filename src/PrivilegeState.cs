/// <summary>
/// Game-center privilege state of a ranked player.
/// </summary>
public enum PrivilegeState
{
    NO,
    TODAY_ON,
    TODAY_OFF,
    OTHERS
}
