/// <summary>
/// An account sign-in (PC account): uin and password, each with a terminating NUL.
/// </summary>
public struct CtLoginData
{
    public string uin;
    public string pwd;
}
