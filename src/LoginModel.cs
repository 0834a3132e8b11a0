using UnityEngine;

/// <summary>
/// Login数据处理层
/// </summary>
public class LoginModel : ILoginModel
{

    /// <summary>
    /// The model holds no state; the empty constructor only lets it be created through ILoginModel.
    /// </summary>
    public LoginModel()
    {

    }
}
