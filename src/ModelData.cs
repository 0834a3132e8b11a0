/// <summary>
/// Null = 0 is the default value for an unset search.
/// </summary>
public enum SerchType
{
	Null = 0,
	QipuSerch = 1,
	GuanZhanSerch = 2,
}

/// <summary>
/// Values after InGame continue implicitly as 4, 5 and 6, so inserting before them renumbers them.
/// </summary>
public enum ServerPlayerStatus
	{
		Recycled  = 0, // The object has been placed in a pool, not used.
		Init = 1,      // The object is first created, needs reset.
		Idle = 2,      // The game has been ready to begin.
		InGame = 3,      // The game is begin
		SitDown ,      // Sit down the table.
		Ready, // Ready to play
		ViewSeat// 观战
}

/// <summary>
/// Position and color of the most recently placed stone.
/// </summary>
public struct LastPiece
{
	public int lastRow;
	public int lastCol;
	public int lastColor;
}
