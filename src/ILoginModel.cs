/// <summary>
/// The login model that the login commands have injected; LoginContext binds it to LoginModel.
/// </summary>
public interface ILoginModel
{
}
