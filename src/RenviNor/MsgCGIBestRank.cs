using System.Collections.Generic;

namespace RenviNor
{
    /// <summary>
    /// The best-rank CGI answer (JSON fields by name): which rank list, the 1-based position of
    /// its first entry, the total count and the entries of this page.
    /// </summary>
    public class MsgCGIBestRank
    {
        public int result;
        public long rankid;
        public long rankstart;
        public int total;
        public int myrank;
        public List<RankItem> ranklist = new List<RankItem>();

        /// <summary>
        /// One ranked player.
        /// </summary>
        public class RankItem
        {
            public uint uin;
            public int accounttype;
            public int relationid;
            public int value;
            public string openid = string.Empty;
            public string nick = string.Empty;
            public string albumurl = string.Empty;
        }
    }
}
