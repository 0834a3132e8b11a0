/*
 * Re-dispatches the trigger as GameCommandEvent.StartGame without reading evt.data, so any payload
 * is dropped.
 */
using UnityEngine;
using strange.extensions.command.impl;
using ZalnoMex;
using strange.extensions.dispatcher.api;
using strange.extensions.command.api;
using strange.extensions.context.api;

public class StartGameCommand : EventCommand
{
    public override void Execute()
    {
        dispatcher.Dispatch(GameCommandEvent.StartGame);
    }
}
