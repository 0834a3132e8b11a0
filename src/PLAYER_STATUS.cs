/// <summary>
/// Sign-in and game state of the local player.
/// </summary>
public enum PLAYER_STATUS
{
    NotLoginMSDK,
    LoginMSDK,
    E_PS_INGAME
}
