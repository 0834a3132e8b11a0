/*
 * Builds a game message of type 9 for an administrator judgement request, selects the payload that
 * matches that type from the message's value, and sends it through TSDKSend with a check structure
 * made from three zeros, then logs.
 */
using UnityEngine;
using System.Security.Cryptography;
using Proto = ZalnoMex;
using sellalia;
using strange.extensions.command.api;
using strange.extensions.command.impl;

public class OnCallGMJudgeResultReqCommand : EventCommand
{

    public OnCallGMJudgeResultReqCommand()
	{
	}

    public override void Execute ()
	{
        Proto.ReqMsgTV TcmdRequestAdminJudge = new Proto.ReqMsgTV();
        TcmdRequestAdminJudge.iType = 9;
		Proto.TCMD_REQUEST_ADMIN_JUDGE pBuffer = (Proto.TCMD_REQUEST_ADMIN_JUDGE)TcmdRequestAdminJudge.stValue.select(TcmdRequestAdminJudge.iType);
		
		sellalia.tagCheckSyn Check =new sellalia.tagCheckSyn(0,0,0);
		TSDKSend.SendGameMessage(TcmdRequestAdminJudge,Check);
		Log.Info("OnCallGMJudgeResultReqCommand Cmd end");
	}
}
