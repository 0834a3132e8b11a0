namespace RenviNor
{
    /// <summary>
    /// The answer of the player registration, handed to RegisterView: the result (0 is success),
    /// the registered name and the player's uid.
    /// </summary>
    public class MsgCGIRegisterPlayerInfo
    {
        public int result;
        public string name = string.Empty;
        public uint uid;
    }
}
