/// <summary>
/// The dan a new player chooses, whether to drop dan, and whether the player never learned Go.
/// </summary>
public class SelectDan
{
    public int dan;
    public int drop;
    public int neverlearned;
}
