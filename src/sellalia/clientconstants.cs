namespace sellalia
{
    /// <summary>Fixed per-game limits of the client.</summary>
    public class clientconstants
    {
        public const int MAX_SKIP_PER_GAME = 3;
    }
}
