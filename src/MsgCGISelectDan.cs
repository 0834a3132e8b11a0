/// <summary>
/// The select-dan CGI answer: result code and the dan the player now has.
/// </summary>
public class MsgCGISelectDan
{
    public int result;
    public int Dan;
}
