/// <summary>
/// Which result animation (win or loss) the combat result panel plays.
/// </summary>
public enum CombatResultAnimatorType
{
}
