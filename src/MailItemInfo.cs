/// <summary>
/// The mail a click is about: its id, and the CGI address that marks it read.
/// </summary>
public class MailItemInfo
{
    public int id;
    public string cgi = string.Empty;
}
