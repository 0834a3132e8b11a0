using System.Collections.Generic;

namespace RenviNor
{
    /// <summary>
    /// The friend mail-box CGI answer: result code (0 is success) and the mails.
    /// </summary>
    public class MsgCGIMsgBox
    {
        public int result;
        public List<MsgInfo> msginfolist = new List<MsgInfo>();
    }
}
