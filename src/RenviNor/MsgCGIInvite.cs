namespace RenviNor
{
    /// <summary>
    /// An invite (CGIMaker.PaserInviteCgi): its kind (showtype, see ApolloJiontType; 11 is a
    /// refusal), the show or room it is about, the date (room) id, the inviter's nickname, the
    /// text, the board size and the inviter's client version. A struct: default(MsgCGIInvite) is
    /// the cleared invite, whose dateid is null.
    /// </summary>
    public struct MsgCGIInvite
    {
        public int showtype;
        public ulong showid;
        public byte[] dateid;
        public string nickname;
        public string typedesc;
        public int BoardSize;
        public int version;
    }
}
