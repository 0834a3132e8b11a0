namespace RenviNor
{
    /// <summary>
    /// The buy-with-diamonds CGI answer: the result code (0 is success; 501018 is an expired
    /// sign-in).
    /// </summary>
    public class MsgCGIBuyItemByDiamond
    {
        public int ret;
    }
}
