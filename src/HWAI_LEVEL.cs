/// <summary>
/// AI levels as sent in chAILevel (0 to 4).
/// </summary>
public enum HWAI_LEVEL
{
    AI_LEVEL_1 = 0,
    AI_LEVEL_2 = 1,
    AI_LEVEL_3 = 2,
    AI_LEVEL_4 = 3,
    AI_LEVEL_5 = 4
}
