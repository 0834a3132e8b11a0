using UnityEngine;
using Apollo;
using strange.extensions.context.impl;
using strange.extensions.context.api;

/// <summary>
/// Context of the login scene: binds the login commands to the events LoginMediator raises and to
/// the TSDK login answers that AppContext relays.
/// </summary>
public class LoginContext : MVCSContext
{
    public LoginContext(MonoBehaviour view) : base(view)
    {
    }

    public LoginContext(MonoBehaviour view, ContextStartupFlags flags) : base(view, flags)
    {
    }

    protected override void mapBindings()
    {
        injectionBinder.Bind<ILoginModel>().To<LoginModel>().ToSingleton();
        // The sign-in SDK's account service (the commands also reach it through IApollo).
        injectionBinder.Bind<ILoginService>().To<ApolloAccountService>().ToSingleton();

        mediationBinder.Bind<LoginView>().To<LoginMediator>();

        // Requests, raised by LoginMediator from the view's events.
        commandBinder.Bind(LoginViewEvent.OnInitMSDK).To<InitLoginCommand>();
        commandBinder.Bind(LoginViewEvent.GetVersionReqViewEvent).To<GetVersionReqCommand>();
        commandBinder.Bind(LoginViewEvent.ClickCtLogin).To<CTLoginCommand>();
        commandBinder.Bind(LoginCommandEvent.LoginPlatformCmd).To<LoginPlatformCommand>();
        commandBinder.Bind(LoginCommandEvent.LoginTSDKCmd).To<LoginTSDKCommand>();

        // TSDK answers.
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKGetVersion).To<GetVersionRspCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKLoginFailed).To<LoginTSDKFailedCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnloginLodingInfo).To<LoginLodingCommand>();
        commandBinder.Bind(TSDKMessageEvnet.OnloginInfoSuccess).To<LoginInfoSuccessRspCommond>();
        commandBinder.Bind(TSDKMessageEvnet.OnTSDKLoginSuccess).To<EnterMainSceneCommand>();
    }
}
