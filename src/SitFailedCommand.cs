/*
 * Converts a sit-down result into a SitFailedResult and dispatches it as GameHintEvent.SitFailed.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using System.Text;

public class SitFailedCommand : EventCommand
{
    public override void Execute()
    {
        RenviNor.U2TMsgSitdownResult sitDownResult = (RenviNor.U2TMsgSitdownResult)evt.data;
        SitFailedResult sitFailedResult = new SitFailedResult();

        sitFailedResult.dwResultID = sitDownResult.dwResultID;
        // Only the first nResultStrLen bytes of the buffer are decoded as UTF-8; a length past the
        // array's end makes GetString throw.
        sitFailedResult.szResultStr = Encoding.UTF8.GetString(sitDownResult.szResultStr, 0, sitDownResult.nResultStrLen);

        dispatcher.Dispatch(GameHintEvent.SitFailed, sitFailedResult);
    }
}
