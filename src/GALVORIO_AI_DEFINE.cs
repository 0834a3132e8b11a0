/// <summary>
/// Error number of an AI move (iEno).
/// </summary>
public enum GALVORIO_AI_DEFINE
{
    OK = 0,
    ERROR = 1
}
