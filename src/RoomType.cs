/// <summary>
/// Values 0 to 3 pick the room mode; the other enum holds shop kinds.
/// </summary>
public enum RoomType
{
    Live = 0, //直播房间
    Game = 1, //游戏房间

    ChessRcord = 2, //用来判断打谱模式  0: 直播  1: 对局  2: 打谱
    LearningChess = 3, //用来判断对局学习
}
