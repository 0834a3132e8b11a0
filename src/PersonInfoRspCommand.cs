/*
 * Turns the TSDK person-info reply into HallCommandEvent.OnGetPersonInfo, without passing on the
 * event data.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

public class PersonInfoRspCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(HallCommandEvent.OnGetPersonInfo);
    }
}
