/// <summary>
/// A saved friend-game rule (XmlSetting "gamerule" element): board size, main time, byo-yomi
/// time and count, handicap, komi and colour.
/// </summary>
public struct GameRuleSetting
{
    public int boardsize;
    public int totaltime;
    public int counttime;
    public int count;
    public int handcap;
    public float komi;
    public int color;
}
