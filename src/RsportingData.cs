/// <summary>
/// A usage report: what was used (SnsType), the sign-in kind (SnsSubType) and how often.
/// </summary>
public class RsportingData
{
    public RenviNor.USER_EPORTED SnsType;
    public int SnsSubType;
    public int RsportCount;

    public RsportingData(RenviNor.USER_EPORTED snsType, int snsSubType, int count)
    {
        SnsType = snsType;
        SnsSubType = snsSubType;
        RsportCount = count;
    }
}
