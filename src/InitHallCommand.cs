/*
 * Runs the hall's start-up steps. It triggers a mail-count request and shows a version-update
 * prompt when the stored update info asks for one. It starts an OpenQQ login once while
 * registration checking is on, and sends a lock-stage query when AppData asks for it. The one-time
 * steps depend on AppData flags, which are set as the step runs, so later runs skip them.
 */
using strange.extensions.command.impl;
using System.Runtime.InteropServices;

public class InitHallCommand : EventCommand
{
    public override void Execute()
    {

        dispatcher.Dispatch(HallCommandEvent.MailNumReq);

        RenviNor.T2UMsgGameUICMD gameInfo = GlobalView.Instance.GetUpdateInfo();
        Log.Info("VersionUpdate InitHallCommand:GetOneCeState " + SingletonBase<AppData>.instance.GetOneCeState() + " GetUpdateType : " + gameInfo.nGameUICmd);

        if (gameInfo.nGameUICmd == (int)RenviNor.eumCALLGAMEUICMD.eumCallGameUICmdMustUpdate)  //强制更新
        {
            dispatcher.Dispatch(HallCommandEvent.VersioncCanUpdateRsp);
        }
        else if (SingletonBase<AppData>.instance.GetOneCeState()==false && gameInfo.nGameUICmd == (int)RenviNor.eumCALLGAMEUICMD.eumCallGameUICmdCanUpdate)  //提示更新
        {
            // A must-update prompt appears on every run, but the optional prompt shows only once
            // while AppData keeps this flag set.
            SingletonBase<AppData>.instance.SetOneCeState(true);
            dispatcher.Dispatch(HallCommandEvent.VersioncCanUpdateRsp);
        }

        if (GameUrlConfigManager.GetInstance().RegisterFalg == 1 && !SingletonBase<AppData>.instance.GetCheckRegisterInfoFlag())
        {
            // The flag is set before the login request, so a registration flag of 1 triggers that
            // request only once.
            SingletonBase<AppData>.instance.SetCheckRegisterInfoFlag(true);
            SingletonBase<LoginManager>.instance.RequestTXWQPlayerLoginByOpenQQ();
        }

        if (SingletonBase<AppData>.instance.NeedQueryLock)
        {
            // The lock-stage query reuses the quick-enter struct with only its command ID set.
            RenviNor.U2TMsgQuickEnterGame quickEnterGame;
            quickEnterGame = new RenviNor.U2TMsgQuickEnterGame();
            quickEnterGame.cmdId = (int)NECmd.NEC_CMDID_QBW2U_SCENECLIENT_QUERYLOCKSTAGE;

            var msgSize = Marshal.SizeOf(quickEnterGame);
            var ptr = Marshal.AllocHGlobal(msgSize);
            Marshal.StructureToPtr(quickEnterGame, ptr, false);
            int result = TSDKService.OnTSDKMessage(msgSize, ptr);

            Marshal.FreeHGlobal(ptr);
            Log.Debug("InitHallCommand QueryLockStage... ");
            SingletonBase<AppData>.instance.NeedQueryLock = false;
        }

    }
}
