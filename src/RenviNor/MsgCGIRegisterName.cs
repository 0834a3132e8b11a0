namespace RenviNor
{
    /// <summary>
    /// The answer of the register-name checks (given or generated name), handed to RegisterView:
    /// the result (0 is free to use) and the name checked.
    /// </summary>
    public class MsgCGIRegisterName
    {
        public int result;
        public string name = string.Empty;
    }
}
