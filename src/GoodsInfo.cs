/// <summary>
/// A goods item of a mail.
/// </summary>
public class GoodsInfo
{
}
