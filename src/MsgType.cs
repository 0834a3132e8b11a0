/// <summary>
/// Retract (take-back) message kinds.
/// </summary>
public enum MsgType
{
    MT_REQTAK = 1,
    MT_AGREETAK = 2,
    MT_DENYTAK = 3
}
