/*
 * Reacts to a client-execute notice by its iSecErrCode: 0 carries relogin info, 200 carries
 * punishment info, and any other value is only logged. For relogin info, iFirstErrCode chooses the
 * action. Code 100 shows a logout box only once AppData's relogin flag is set, 101 always shows it
 * and marks the player logged out, and 102 shows a plain tip. Boxes that offer a logout send their
 * button result to OnUserEixt.
 */
using System;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;
using System.Text;
using RenviNor;

public class OnClientExeRspCmd : EventCommand
{
    public override void Execute()
    {
        RenviNor.T2UMsgClientExe clientExe = (RenviNor.T2UMsgClientExe)evt.data;
        Log.Info("OnClientExeRspCmd::clientExe iFirstErrCode is " + clientExe.iFirstErrCode);
        Log.Info("OnClientExeRspCmd::clientExe iSecErrCode is " + clientExe.iSecErrCode);

        if(clientExe.iSecErrCode == 0)
        {
            // The text length comes from StringHelper.GetByteArrayLenth on the buffer, not from
            // nErrMsgLen, which is only logged.
            string strMsg = Encoding.UTF8.GetString(clientExe.stReloginInfo.szErrMsg, 0, StringHelper.GetByteArrayLenth(clientExe.stReloginInfo.szErrMsg));
            Log.Info("OnClientExeRspCmd::OnClientExe strMsg is " + strMsg);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stReloginInfo.iFirstErrCode is " + clientExe.stReloginInfo.iFirstErrCode);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stReloginInfo.iSecErrCode is " + clientExe.stReloginInfo.iSecErrCode);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stReloginInfo.nErrMsgLen is " + clientExe.stReloginInfo.nErrMsgLen);
            // Every first code except 101 clears the logout flag, including unknown codes.
            if ((int)clientExe.iFirstErrCode != 101)
            {
                SingletonBase<AppData>.instance.SetLogout(false);
            }
            if ((int)clientExe.iFirstErrCode == 100)
            {
                // The first 100 notice only sets the relogin flag; a later one closes other boxes
                // and shows the message. For example, with two 100 notices in a row, the first
                // shows nothing and the second shows the box.
                if (SingletonBase<AppData>.instance.GetRelogin())
                {
                    GlobalBox.DestroyLogOut();
                    OnlyOneBox.DestroyOnlyOneBox();
                    ClientExeBox.OnShowGameUI(strMsg, new ClientExeBox.onBoxResultDele(OnUserEixt));
                    Log.Info("OnClientExeRspCmd::OnClientExe NEC_FIRST_CMD_ID.E_NECFLC_LOGOUT " + (int)NEC_FIRST_CMD_ID.E_NECFLC_LOGOUT);
                }
                else
                {
                    SingletonBase<AppData>.instance.SetRelogin(true);
                }
            }
            else if ((int)clientExe.iFirstErrCode == 101)
            {
                GlobalBox.DestroyLogOut();
                OnlyOneBox.DestroyOnlyOneBox();
                ClientExeBox.OnShowGameUI(strMsg, new ClientExeBox.onBoxResultDele(OnUserEixt));
                SingletonBase<AppData>.instance.SetLogout(true);
                Log.Info("OnClientExeRspCmd::OnClientExe NEC_FIRST_CMD_ID.E_NECFLC_LOGOUT " + (int)NEC_FIRST_CMD_ID.E_NECFLC_LOGOUT);
            }
            else if ((int)clientExe.iFirstErrCode == 102)
            {
                Log.Info("OnClientExeRspCmd::OnClientExe NEC_FIRST_CMD_ID.E_NECFLC_SHOW_TIPS " + (int)NEC_FIRST_CMD_ID.E_NECFLC_SHOW_TIPS);
                // The tip uses an OK-only box with no callback, so closing it does not log the
                // player out.
                GlobalBox.OnShowGameUI(strMsg, null, GlobalBox.EnumBoxType.OK, "[3b5851]");
            }
        }
        else if(clientExe.iSecErrCode == 200)
        {
            string strMsg = Encoding.UTF8.GetString(clientExe.stPunishIndo.szReasonMsg, 0, (int)clientExe.stPunishIndo.nReasonMsgLen);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stPunishIndo.iGameID is " + clientExe.stPunishIndo.iGameID);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stPunishIndo.iPunishFlag is " + clientExe.stPunishIndo.iPunishFlag);
            Log.Info("OnClientExeRspCmd::iSecErrCode iPunishBegTime is " + clientExe.stPunishIndo.iPunishBegTime);
            Log.Info("OnClientExeRspCmd::iSecErrCode iPunishEndTime is " + clientExe.stPunishIndo.iPunishEndTime);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stPunishIndo.iReasonID is " + clientExe.stPunishIndo.iReasonID);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stPunishIndo.bReasonCodeFormat is " + clientExe.stPunishIndo.bReasonCodeFormat);
            Log.Info("OnClientExeRspCmd::OnClientExe clientExe.stPunishIndo.nReasonMsgLen is " + clientExe.stPunishIndo.nReasonMsgLen);
            Log.Info("OnClientExeRspCmd::iSecErrCode szReasonMsg is " + strMsg);
            Log.Info("OnClientExeRspCmd::iSecErrCode iReserve is " + clientExe.stPunishIndo.iReserve);
            
            // The Unix end time is converted to a DateTime, formatted as year, month, day, hour
            // and minute, and appended after the reason text.
            System.DateTime time = Common.UnixToDataTime(clientExe.stPunishIndo.iPunishEndTime);
            string year = time.ToString("yyyy年MM月dd日HH点mm分");
            string strMsg1 = strMsg + "截止时间：" + year + ".";
            ClientExeBox.OnShowGameUI(strMsg1, new ClientExeBox.onBoxResultDele(OnUserEixt));
        }
    }
    /// <summary>
    /// Logs out only when OK is pressed; other buttons just close the box, and true is returned in
    /// every case.
    /// </summary>
    bool OnUserEixt(ClientExeBox.EnumButtonClick result)
    {
        if (result == ClientExeBox.EnumButtonClick.OK)
        {
            LoginView.Instance.LogOut();
        }
        return true;
    }
}
