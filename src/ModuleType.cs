/// <summary>
/// Module a log line belongs to.
/// </summary>
public enum ModuleType
{
    Selection,
    Shop
}
