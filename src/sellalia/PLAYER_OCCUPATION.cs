namespace sellalia
{
    /// <summary>
    /// Master occupation of a player, one bit a state (only one is set at a time); bit 0 is the professional flag, bit 1 the champion flag.
    /// </summary>
    public enum PLAYER_OCCUPATION
    {
        PLAYER_OCCUPATION_NORMAL = 0,
        PLAYER_OCCUPATION_PROFESSIONAL = 1,
        PLAYER_OCCUPATION_WORLD_PORFESSIONAL = 2,
        PLAYER_OCCUPATION_NATIONAL_PROFESSIONAL_PLAYER = 4,
        PLAYER_OCCUPATION_NATIONAL_AMATEUR_CHAMPION = 8,
        PLAYER_OCCUPATION_AMATEUR = 16
    }
}
