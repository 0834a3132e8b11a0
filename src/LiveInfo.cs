/// <summary>
/// The broadcast (live room) the player watches: its show key, server, room and PC-server
/// addresses, board, round and sequence reached, the room's name, state and online count, and the
/// two players shown.
/// </summary>
public static class LiveInfo
{
    public static int IGameID;
    public static int IShowType;
    public static int IShowID;
    public static int SvrID;
    public static int PCSrvID;
    public static int PCRoomID;
    public static string RoomID = string.Empty;
    public static string RoomName = string.Empty;
    public static int RoomPeopleNum;
    public static int Status;
    public static int CreateTime;
    public static string ChessID = string.Empty;
    public static int BoardSize = 19;
    public static int IStartSeq;
    public static int iCurRound;
    public static bool IsNewGameRound;
    public static bool is_betting_room;
    public static bool IsHasGuide;
    public static bool IsGMLivingRoom;

    /// <summary>
    /// The player shown in the room: account and client type, and colour, dan, default album and
    /// country in the four reserved values.
    /// </summary>
    public static int IAccountType;
    public static int IClientType;
    public static int IReserver1;
    public static int IReserver2;
    public static int IReserver3;
    public static int IReserver4;

    public static uint BlackPlayerUin;
    public static int BlackPlayerAccountType;
    public static int BlackPlayerClientType;
    public static string BlackAttestationStatusIcon = string.Empty;
    public static uint WhitePlayerUin;
    public static int WhitePlayerAccountType;
    public static int WhitePlayerClientType;
    public static string WhiteAttestationStatusIcon = string.Empty;
}
