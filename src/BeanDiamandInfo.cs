/// <summary>
/// The player's two balances: beans and diamonds.
/// </summary>
public class BeanDiamandInfo
{
    public long beanNumber;
    public long diamondNumber;
}
