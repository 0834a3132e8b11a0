/// <summary>
/// Keys of the hints that the game room commands raise (a failed sit-down).
/// </summary>
public enum GameHintEvent {
	SitFailed,
}
