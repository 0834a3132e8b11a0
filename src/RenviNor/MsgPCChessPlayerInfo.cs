namespace RenviNor
{
    /// <summary>
    /// A PC-server player's avatar: the user id, the avatar number (negative for a custom picture)
    /// and the custom picture's MD5.
    /// </summary>
    public class MsgPCChessPlayerInfo
    {
        public long userid;
        public int avatar;
        public string avatarMd5 = string.Empty;
    }
}
