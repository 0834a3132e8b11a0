/// <summary>
/// Data that NotifyCallPlayerCommand dispatches: the notice type and its decoded text.
/// </summary>
public class NotifyCallPlayer
{
	public short type;
	public string notifyMsg;
}
