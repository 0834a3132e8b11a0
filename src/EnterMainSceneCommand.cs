/*
 * Dispatches the login unit state for the current login type. When nGameUICmd is not 3 and AppData
 * reports the client exe state, it also marks the game as entered and starts the anti-addiction
 * timekeeper and tip.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class EnterMainSceneCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(LoginCommandEvent.LoginUnitStateCmd, PlayerLoginDataMgr.GetInstance().GetLoginType());

        if (GlobalView.Instance.GetUpdateInfo().nGameUICmd != 3 
            && SingletonBase<AppData>.instance.GetLoginClientExeState())
        {
            SingletonBase<AppData>.instance.InGameSuccess = true;
            GlobalView.Instance.AntiAddiction1TimeKeeper();
            GlobalView.Instance.AntiAddictionTip2();
        }
    }
}
