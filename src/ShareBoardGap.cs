/// <summary>
/// Gives each board size an integer gap value; larger boards get larger values.
/// </summary>
public enum ShareBoardGap
{
    Gap19 = 600,
    Gap13 = 580,
    Gap9 = 560,
}
