namespace RenviNor
{
    /// <summary>
    /// The answer of the player registration, handed to RegisterView.
    /// </summary>
    public class MsgCGIRegisterPlayerInfo
    {
    }
}
