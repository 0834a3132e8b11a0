/// <summary>
/// The hall's model, bound to HallModel as a singleton in HallContext.
/// </summary>
public interface IHallModel
{
}
