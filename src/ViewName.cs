/// <summary>
/// Names of notification views, used as prefab names.
/// </summary>
public enum ViewName
{
    register
}
