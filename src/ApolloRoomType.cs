/// <summary>
/// The kind of game room kept in AppData's room type: 0 friend room, 1 middle (quick and slow)
/// common room, 2 high (dan) common room, as the hall's room buttons set them.
/// </summary>
public enum ApolloRoomType
{
    Friend = 0,
    MiddleCommon = 1,
    HighCommon = 2,
}
