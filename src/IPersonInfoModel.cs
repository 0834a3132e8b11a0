/// <summary>
/// The person info model, bound to PersonInfoModel as a singleton in PersonInfoContext.
/// </summary>
public interface IPersonInfoModel
{
}
