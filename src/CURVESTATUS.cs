/// <summary>
/// Why a win-rate curve or recommendation cannot be shown.
/// </summary>
public enum CURVESTATUS
{
    USER_ZEROCOUNT,
    Curve_FETCHING,
    QIPU_NOTSELF,
    QIPU_NOT19ROAD,
    USER_NOTEXIST,
    REC_FETCHING,
    REC_ZEROCOUNT,
    REC_FIRSTCURVE,
    MENU_NOCONTENT
}
