/// <summary>
/// A scene exposes its name and a handler for escape-key back.
/// </summary>
public interface ISceneBase {
    string SceneName { get; }
    void OnEscapeKeyBack();
}
