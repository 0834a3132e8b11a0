/// <summary>
/// Error number of the AI engine (iEno).
/// </summary>
public enum HWEngineError
{
    OK = 0,
    ERROR = 1
}
