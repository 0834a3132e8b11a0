/// <summary>
/// Depth layers of the UI panels; each layer owns a band of 10000 depth values (PanelManager).
/// </summary>
public enum DeepLevel
{
}
