/// <summary>
/// Kind of a talk message.
/// </summary>
public enum TalkInfoType
{
    PlayerTalkPropertyTypes_ChatRoom = 1
}
