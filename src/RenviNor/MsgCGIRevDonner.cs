namespace RenviNor
{
    /// <summary>
    /// The receive-gift CGI answer: result code (0 received, 404 gone) and how many can still be
    /// received.
    /// </summary>
    public class MsgCGIRevDonner
    {
        public int result;
        public int LeftNum;
    }
}
