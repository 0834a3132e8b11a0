namespace RenviNor
{
    /// <summary>
    /// The answer of the register-name checks (given or generated name), handed to RegisterView.
    /// </summary>
    public class MsgCGIRegisterName
    {
    }
}
