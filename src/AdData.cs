/// <summary>
/// One ad of the hall's ad banner, as AdDataManager lists them.
/// </summary>
public class AdData
{
}
