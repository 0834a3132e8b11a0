/// <summary>
/// Holds string constants for scene prefab paths, each made of the ScenePrefab folder and then the
/// constant's own name, for example DanRemouldScene maps to "ScenePrefab/DanRemouldScene". Because
/// they are const, their values are built into any assembly that uses them at compile time, so that
/// assembly must be recompiled after a value changes.
/// </summary>
public class SceneType
{
    public const string RecordScene = "ScenePrefab/RecordScene";
    public const string MainScene = "ScenePrefab/MainScene";
    public const string DanRemouldScene= "ScenePrefab/DanRemouldScene";
    public const string LiveListScene = "ScenePrefab/LiveListScene";
    public const string LiveScene = "ScenePrefab/LiveScene";
    public const string ChessBookListScene = "ScenePrefab/ChessBookListScene";
    public const string FriendRoomListScene = "ScenePrefab/FriendRoomListScene";
    public const string FriendScene = "ScenePrefab/FriendScene";
    public const string GuideScene = "ScenePrefab/GuideScene";
    public const string MailScene = "ScenePrefab/MailScene";
    public const string PhotoRecognitionScene = "ScenePrefab/PhotoRecognitionScene";
    public const string LoginScene = "ScenePrefab/LoginScene";
    public const string RoomScene = "ScenePrefab/RoomScene";
}
