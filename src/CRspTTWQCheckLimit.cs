/// <summary>
/// Reply data that CRspTTWQCheckLimitCommand fills from the SDK message and dispatches.
/// </summary>
public class CRspTTWQCheckLimit
{
	public string Transparent;
	public int ResultID;
	public int TotalTimes;
	public int LeftTimes;
	public int CostForLimiit ;
	public long CurrentMoney ;
}
