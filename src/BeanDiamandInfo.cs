/// <summary>
/// The player's two balances: beans and diamonds.
/// </summary>
public struct BeanDiamandInfo
{
    public long beanNumber;
    public long diamondNumber;
}
