/*
 * Re-dispatches the incoming event object unchanged as GlobalCommandEvent.Kickout for that event's
 * listeners.
 */
using ZalnoMex;
using strange.extensions.command.impl;
using RenviNor;
using UnityEngine;

//踢人响应
public class OnKickoutCommand : EventCommand
{
    public override void Execute()
    {
        ((strange.extensions.dispatcher.api.IDispatcher)dispatcher).Dispatch(GlobalCommandEvent.Kickout, evt);
    }
}
