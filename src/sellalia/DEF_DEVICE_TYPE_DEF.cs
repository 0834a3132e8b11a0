namespace sellalia
{
    /// <summary>
    /// Device a player uses (clienttype).
    /// </summary>
    public enum DEF_DEVICE_TYPE_DEF
    {
        DEVICE_MOBILE = 0,
        DEVICE_PC = 1
    }
}
