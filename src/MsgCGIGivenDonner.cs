/// <summary>
/// The answer of the give-champagne CGI: result (0 done, 20003 already given) and how many
/// gifts are left today.
/// </summary>
public class MsgCGIGivenDonner
{
    public int result;
    public int LeftNum;
}
