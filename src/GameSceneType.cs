/// <summary>
/// Kind of a game scene.
/// </summary>
public enum GameSceneType
{
    Xiuxian,
    Duanwei,
    Renji
}
