/// <summary>
/// Command ids of the seat requests in a game room (UnityToTSDK.ReqSit and ReqStandUp).
/// </summary>
public enum ECmdIDU2T
{
    U2T_SIT_DOWN = 100,
    U2T_STAND_UP = 104,
}
