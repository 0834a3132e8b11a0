//胜负结果
public class CombatResultInfo
{
    /// <summary>
    /// Creates an empty record; every property keeps its default (0, null or the enum's zero value)
    /// until it is set.
    /// </summary>
    public CombatResultInfo()
    {
    }

    private int id; //顺序
    public int Id
    {
        get { return id; }
        set { id = value; }
    }
    private string winLabel; //胜负
    public string WinLabel
    {
        get { return winLabel; }
        set { winLabel = value; }
    }
    private string numberDifferLabel; //胜负记分
    public string NumberDifferLabel
    {
        get { return numberDifferLabel; }
        set { numberDifferLabel = value; }
    }
    /// <summary>
    /// Selects which win or loss animation plays; if never set it holds the enum's zero value.
    /// </summary>
    private CombatResultAnimatorType animatorWinOrLoser;
    public CombatResultAnimatorType AnimatorWinOrLoser
    {
        get { return animatorWinOrLoser; }
        set { animatorWinOrLoser = value; }
    }
}
