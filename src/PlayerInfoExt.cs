/// <summary>
/// Extra information of a player: the game-center privilege (1 QQ, 2 WeChat).
/// </summary>
public class PlayerInfoExt
{
    public int m_iGameCenter;
}
