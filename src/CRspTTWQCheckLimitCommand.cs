/*
 * Converts the SDK's limit-check reply into a CRspTTWQCheckLimit and dispatches it as
 * QueryFreeLimitRspCmd.
 */
using strange.extensions.command.impl;
using UnityEngine;
using System.Text;

public class CRspTTWQCheckLimitCommand : EventCommand
{
	public override void Execute ()
	{
        RenviNor.T2UMsgTTWQCheckLimit msg = (RenviNor.T2UMsgTTWQCheckLimit)evt.data;

		CRspTTWQCheckLimit CmdData = new CRspTTWQCheckLimit();
		CmdData.ResultID = msg.iResultID;

		CmdData.TotalTimes = msg.iTotalTimes;		

		CmdData.LeftTimes = msg.iLeftTimes;		

		// Only the first nTransparentLen bytes are decoded, so the request's Type text comes back
		// unchanged, e.g. "3".
		CmdData.Transparent = Encoding.UTF8.GetString( msg.szTransparent, 0, msg.nTransparentLen );
		CmdData.CostForLimiit = msg.CostForLimiit ;	
		CmdData.CurrentMoney = msg.CurrentMoney ;	
		//处理数据
		dispatcher.Dispatch(GlobalCommandEvent.QueryFreeLimitRspCmd, CmdData);
	}
}
