/// <summary>
/// Server seat of a player: the home seat is 0 and the guest (the AI) 1.
/// </summary>
public enum SeatID
{
    SEATID_HOME = 0,
    SEATID_GUEST = 1
}
