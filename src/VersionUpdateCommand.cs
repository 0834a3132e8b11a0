using strange.extensions.command.impl;
using RenviNor;

/// <summary>
/// The server's UI command (T2UMsgGameUICMD, kept by GlobalView.SetUpdateInfo). A must-update
/// command, with which LoginManager loads no hall, opens the version prompt through
/// VersionUpdateCmd.
/// </summary>
public class VersionUpdateCommand : EventCommand
{
    public override void Execute()
    {
        T2UMsgGameUICMD cmd = (T2UMsgGameUICMD)evt.data;
        if (cmd.nGameUICmd == (int)eumCALLGAMEUICMD.eumCallGameUICmdMustUpdate || cmd.nGameUICmd == (int)eumCALLGAMEUICMD.eumCallGameUICmdInrMustUpdate)
        {
            dispatcher.Dispatch(LoginCommandEvent.VersionUpdateCmd);
        }
    }
}
