/// <summary>
/// Two share-board looks, wood and rock, numbered 0 and 1.
/// </summary>
public enum ShareBoardStyle
{
    Wood = 0,
    Rock = 1,
}
