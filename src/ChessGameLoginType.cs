/// <summary>
/// How the game was started (passed on when sharing).
/// </summary>
public enum ChessGameLoginType
{
    ChessGame_LoginType_NORMAL = 0,
    ChessGame_LoginType_INVITE_SHARE = 1
}
