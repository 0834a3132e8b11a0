/*
 * Passes the event's payload unchanged under CallGMJudgeResultRsp, so listeners get the same data
 * object.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;

public class RspCallGMJugeResultCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.CallGMJudgeResultRsp,evt.data);
    }
}
