/// <summary>
/// How the player came into a room: normally or from an invite.
/// </summary>
public enum ApolloIntoRoomType
{
    Normal,
    ApolloIntoRoom
}
